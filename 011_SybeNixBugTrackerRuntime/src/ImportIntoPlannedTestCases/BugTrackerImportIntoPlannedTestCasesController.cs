using System;
using System.Net;
using SybeNix.BugTrackerRuntime.BusinessLogic;
using SybeNix.BugTrackerRuntime.BusinessObjects;
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.ThreadPooling;

namespace SybeNix.BugTrackerRuntime.ImportIntoPlannedTestCases
{
    /// <summary>
    /// Imports the tracker's new notes into the planned test cases below one element of the test
    /// plans tree (a plan, run, container or environment; all of them for any other element) and
    /// keeps the check date and result with that element.
    /// </summary>
    public class BugTrackerImportIntoPlannedTestCasesController : BugTrackerImportController
    {
        private readonly Project _project;

        public BugTrackerImportIntoPlannedTestCasesController(Project project)
            : base(project)
        {
            _project = project;
        }

        public BugTrackerModificationResult CheckForModifiedBugTrackerIssues(DBObjectBase scope,
                                                                             BugTrackerModuleBase bugTrackerModule,
                                                                             Func<IWebProxy> webProxy,
                                                                             Action<Action> remoteActionRunner,
                                                                             IAsynchronousCancel cancel)
        {
            return CheckForModifiedBugTrackerIssues(settingsOf(scope), item => isInScope(item, scope as IHierarchy),
                                                    bugTrackerModule, webProxy(), remoteActionRunner, cancel);
        }

        public BugTrackerModificationResult GetLastCheckResult(DBObjectBase scope)
        {
            return GetLastCheckResult(settingsOf(scope));
        }

        private PersistentDynamicSettings settingsOf(DBObjectBase scope)
        {
            return scope is IHierarchy ? scope.DynamicSettings : _project.Settings.DynamicSettings;
        }

        /// <summary>
        /// An item is in scope when the scope stands among the parents of its planned test case.
        /// </summary>
        private static bool isInScope(BugTrackerItem item, IHierarchy scope)
        {
            if (scope == null)
            {
                return true;
            }

            for (IHierarchy h = item.PlannedTestCaseResultItem?.PlannedTestCase; h != null; h = h.ParentHierarchyItem)
            {
                if (h.HierarchyItemID == scope.HierarchyItemID && h.HierarchyItemTypeName == scope.HierarchyItemTypeName)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
