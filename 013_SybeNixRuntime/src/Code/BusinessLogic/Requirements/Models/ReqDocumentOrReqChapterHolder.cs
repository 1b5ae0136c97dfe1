namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.Models
{
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// One node of a selection of the requirements: a document or a chapter.
    /// </summary>
    public class ReqDocumentOrReqChapterHolder
    {
        public ReqDocumentOrReqChapterHolder(DBObjectBase value)
        {
            Value = value;
        }

        public DBObjectBase Value { get; }

        public ReqDocument ReqDocument => Value as ReqDocument;

        public ReqChapter ReqChapter => Value as ReqChapter;
    }
}
