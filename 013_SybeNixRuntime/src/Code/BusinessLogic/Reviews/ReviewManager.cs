/*
 * Counts the open reviews a user is asked to do across every table listed in ReviewableTables.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Reviews
{
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Common.IO;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
    using SybeNix.Runtime.Code.BusinessObjects.Base;
    using SybeNix.Runtime.Code.ThreadPooling;

    /// <summary>
    /// The reviews of a project's reviewable items (test cases and requirement chapters).
    /// </summary>
    public class ReviewManager : DBObjectsManagerBase
    {
        /// <summary>
        /// Each of these tables must hold the ReviewState and ReviewUserGroupID columns that the
        /// count query filters on.
        /// </summary>
        private static readonly string[] ReviewableTables = { "TestCases", "ReqChapters" };

        public ReviewManager(Project project)
            : base(project)
        {
        }

        /// <summary>
        /// The items in review whose review group is one of the user's groups.
        /// </summary>
        public int CountItemsToReviewForUser(User user, Cancelable cancelable)
        {
            // A null user, or one without groups, returns 0 without querying, which also avoids an
            // empty IN list.
            var groupIDs = user == null ? new int[0] : user.Groups.Select(g => g.ID).ToArray();
            if (groupIDs.Length == 0)
            {
                return 0;
            }

            var q = Project.DataQuerier;
            var count = 0;
            foreach (var table in ReviewableTables)
            {
                CancelHelper.CheckThrowCancel(cancelable, table);

                // A fresh parameter collection is built per table, holding @State and one @G
                // parameter per group.
                var parameters = q.CreateParameterCollection(q.CreateParameter("@State", (int)ReviewItemState.InReview));
                for (var i = 0; i < groupIDs.Length; i++)
                {
                    // Groups 4 and 9 give @G0 = 4 and @G1 = 9, with the IN list text "@G0, @G1".
                    parameters.Add(q.CreateParameter("@G" + i, groupIDs[i]));
                }

                // Counts from all tables are summed, and cancellation is checked before each
                // table's query.
                count += DBHelper.ReadField(q.ExecuteValue(string.Format(
                    "SELECT COUNT(*) FROM [{0}] WHERE [ReviewState]=@State AND [ReviewUserGroupID] IN ({1})",
                    table, string.Join(", ", groupIDs.Select((id, i) => "@G" + i))), parameters), 0);
            }

            return count;
        }
    }
}
