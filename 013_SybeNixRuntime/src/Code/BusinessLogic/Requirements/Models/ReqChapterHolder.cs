namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.Models
{
    /// <summary>
    /// The chapter a selection control hands back.
    /// </summary>
    public class ReqChapterHolder
    {
        public ReqChapterHolder(ReqChapter reqChapter)
        {
            ReqChapter = reqChapter;
        }

        public ReqChapter ReqChapter { get; }
    }
}
