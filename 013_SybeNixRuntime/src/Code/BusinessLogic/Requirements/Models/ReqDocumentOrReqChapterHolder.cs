namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.Models
{
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// One node of a selection of the requirements: a document or a chapter.
    /// </summary>
    public class ReqDocumentOrReqChapterHolder
    {
        public ReqDocumentOrReqChapterHolder(DBObjectBase item)
        {
            Item = item;
        }

        public DBObjectBase Item { get; }

        public ReqDocument ReqDocument => Item as ReqDocument;

        public ReqChapter ReqChapter => Item as ReqChapter;
    }
}
