/*
 * Reorders the direct children of the project root or of one container by title,
 * case-insensitively in the current culture, and stores the new positions. The four public entry
 * points differ only in which list they pass to the shared generic sort and which title they sort
 * by. Nothing is stored when the order is already right.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;

    /// <summary>
    /// Puts the containers or plans directly below the root or below one container into the order
    /// of their titles.
    /// </summary>
    public static class SortHelper
    {
        public static bool SortChildTestContainersAlphabetically(Project project) => sort(project.TestContainerManager.GetRootTestContainers(), c => c.TitleIntelligent);

        public static bool SortChildTestContainersAlphabetically(TestContainer container) => sort(container.ChildTestContainers, c => c.TitleIntelligent);

        public static bool SortChildTestPlansAlphabetically(Project project) => sort(project.TestPlanManager.GetAllRootTestPlans(), p => p.TitleIntelligent);

        public static bool SortChildTestPlansAlphabetically(TestContainer container) => sort(container.ChildTestPlans, p => p.TitleIntelligent);

        /// <summary>
        /// Stores the new order positions; true when the order changed.
        /// </summary>
        private static bool sort<T>(IEnumerable<T> items, Func<T, string> title)
            where T : TestPlansAndRunsObjectBase
        {
            // Starting from the stored order lets the check below tell whether sorting changes
            // anything.
            var current = items.OrderBy(i => i.OrderPosition).ToList();
            // OrderBy is stable, so items with equal titles keep their current relative order.
            var sorted = current.OrderBy(title, StringComparer.CurrentCultureIgnoreCase).ToList();
            if (current.SequenceEqual(sorted))
            {
                return false;
            }

            for (var i = 0; i < sorted.Count; i++)
            {
                // Positions are renumbered from 1 with no gaps: three items get 1, 2 and 3,
                // whatever they held before.
                sorted[i].OrderPosition = i + 1;
                sorted[i].Store();
            }

            return true;
        }
    }
}
