namespace SybeNix.Runtime.Code.BusinessObjects.Base
{
    /// <summary>
    /// What the user is asked before an object is deleted; empty values leave the asker's own
    /// question and button text.
    /// </summary>
    public class DeleteQueryInfos
    {
        public string QuestionToUser { get; set; }

        public string DeleteButtonCaption { get; set; }
    }
}
