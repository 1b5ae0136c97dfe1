namespace SybeNix.Runtime.Code.BusinessLogic.Reviews
{
    /// <summary>
    /// An item that goes through review (test cases, requirement chapters); its review fields are
    /// columns of its own table, read and written by ReviewFields.
    /// </summary>
    public interface IReviewable
    {
        int ReviewItemID { get; }

        string ReviewItemTableName { get; }

        ReviewItemState ReviewState { get; set; }

        string UserReadableReviewItemEditState { get; }

        int ReviewUserGroupID { get; set; }

        int ReviewStarterUserID { get; set; }

        string ReviewMostRecentComment { get; set; }
    }
}
