/*
 * Load and Store map the same four columns, with the review state held as its int value; empty
 * columns fall back to state 0, IDs of 0 and a null comment.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Reviews
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;

    /// <summary>
    /// Reads and writes the review columns that every reviewable item's table holds.
    /// </summary>
    public static class ReviewFields
    {
        public static void Load(IReviewable item, DataRow row)
        {
            item.ReviewState = (ReviewItemState)DBHelper.ReadField(row["ReviewState"], 0);
            item.ReviewUserGroupID = DBHelper.ReadField(row["ReviewUserGroupID"], 0);
            item.ReviewStarterUserID = DBHelper.ReadField(row["ReviewStarterUserID"], 0);
            item.ReviewMostRecentComment = DBHelper.ReadField<string>(row["ReviewMostRecentComment"], null);
        }

        public static void Store(IReviewable item, DataRow row)
        {
            // Writing the int of the state matches the cast back to ReviewItemState in Load.
            row["ReviewState"] = DBHelper.WriteField((int)item.ReviewState);
            row["ReviewUserGroupID"] = DBHelper.WriteField(item.ReviewUserGroupID);
            row["ReviewStarterUserID"] = DBHelper.WriteField(item.ReviewStarterUserID);
            row["ReviewMostRecentComment"] = DBHelper.WriteField(item.ReviewMostRecentComment);
        }
    }
}
