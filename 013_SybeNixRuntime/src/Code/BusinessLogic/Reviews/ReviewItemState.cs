namespace SybeNix.Runtime.Code.BusinessLogic.Reviews
{
    using System.ComponentModel;

    /// <summary>
    /// Where a reviewable item stands in its review. Only reviewed items are usable in plans and
    /// for creating test cases, unless the project's review settings allow unreviewed ones.
    /// </summary>
    public enum ReviewItemState
    {
        [Description("Unreviewed")]
        Unreviewed = 0,

        [Description("In review")]
        InReview = 1,

        [Description("Reviewed")]
        Reviewed = 2,

        [Description("Approved")]
        Approved = 3,

        /// <summary>
        /// Older name of Reviewed.
        /// </summary>
        [Browsable(false)]
        Accepted = Reviewed
    }
}
