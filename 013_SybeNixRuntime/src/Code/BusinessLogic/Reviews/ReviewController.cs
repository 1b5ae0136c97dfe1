/*
 * Loads the ReviewItems rows of one item and formats them into a plain-text history.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Reviews
{
    using System.Globalization;
    using System.Text;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using Ralvenor.VoyagerLibrary.Tools;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// Tells a reviewable item's review history.
    /// </summary>
    public class ReviewController
    {
        /// <summary>
        /// One paragraph per change of the review state, oldest first: when, by whom, from which
        /// state to which, and the comment given with it.
        /// </summary>
        public string CreateFullReview(IReviewable reviewable)
        {
            // The cast throws InvalidCastException when the reviewable is not a DBObjectBase; the
            // project supplies both the querier and the user lookup.
            var project = ((DBObjectBase)reviewable).Project;
            var q = project.DataQuerier;
            // Rows are matched by the table name and ID of the reviewed item, and the row ID
            // breaks ties between equal dates.
            var items = DBObjectsManagerBase.LoadArrayFromTable<ReviewItem>(null, q.ExecuteTable(
                "SELECT * FROM [ReviewItems] WHERE [ObjectType]=@ObjectType AND [ObjectID]=@ObjectID ORDER BY [ReviewDate], [ID]",
                q.CreateParameterCollection(
                    q.CreateParameter("@ObjectType", reviewable.ReviewItemTableName),
                    q.CreateParameter("@ObjectID", reviewable.ReviewItemID)),
                new DataCacheInformation("ReviewItems")));

            var text = new StringBuilder();
            foreach (var item in items)
            {
                // A blank line goes between entries, not before the first.
                if (text.Length > 0)
                {
                    text.AppendLine();
                }

                var user = project.UserManager.GetUserByID(item.ReviewUserID);
                // The date uses the current culture's short date and short time (g); an unknown
                // user leaves the name empty.
                text.AppendLine(string.Format(CultureInfo.CurrentCulture, "{0:g}, {1}: {2} -> {3}", item.ReviewDate,
                    user?.SamName, item.PreviousReviewState.GetEnumDescription(), item.ReviewState.GetEnumDescription()));
                // The comment line is added only when a comment was given.
                if (!string.IsNullOrEmpty(item.ReviewComment))
                {
                    text.AppendLine(item.ReviewComment);
                }
            }

            return text.ToString();
        }
    }
}
