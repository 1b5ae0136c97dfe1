/*
 * Copies a test container and everything below it into a project. CopyNew creates and stores the
 * new container with the source's settings. It then recurses into the child containers and hands
 * each child plan to TestPlanCloneController, passing the copy options down. The cancel check in
 * the options runs at the start of every container copy, so a long copy can stop between
 * containers.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers
{
    using SybeNix.Runtime.Code.BusinessLogic.Base;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
    using SybeNix.Runtime.Code.ThreadPooling;

    public static class TestContainerCloneController
    {
        /// <summary>
        /// Only the argument order differs; CopyNew does the work.
        /// </summary>
        public static TestContainer DeepClone(TestContainer source, Project project, TestContainer parent, TestContainerCopyOptions options)
        {
            return CopyNew(project, source, parent, options);
        }

        /// <summary>
        /// A copy of the container in the parent (null: at the top) with its settings, and below
        /// it copies of its containers and plans under their own names.
        /// </summary>
        public static TestContainer CopyNew(Project project, TestContainer source, TestContainer parent, TestContainerCopyOptions options)
        {
            // Checked before the new container is created.
            AsynchronousCancelHelper.CheckThrowCancel(options.AsynchronousCancel);
            var copy = project.TestContainerManager.CreateNewTestContainer();
            // Only the top container can be renamed; the children keep their names because
            // childOptions sets no NewElementName.
            copy.Name = string.IsNullOrEmpty(options.NewElementName) ? source.Name : options.NewElementName;
            copy.DescriptionRaw = source.DescriptionRaw;
            // A null parent puts the copy at the top level.
            copy.Parent = parent;
            copy.IsActive = source.IsActive;
            copy.IsArchive = source.IsArchive;
            copy.IsPackage = source.IsPackage;
            copy.DoParticipateInResultCumulation = source.DoParticipateInResultCumulation;
            copy.EnableBatchFinishTestCases = source.EnableBatchFinishTestCases;
            copy.EnableInlineFinishTestCases = source.EnableInlineFinishTestCases;
            copy.DisplayOptionalWebViewColumns = source.DisplayOptionalWebViewColumns;
            copy.WebViewColumnsToDisplay = source.WebViewColumnsToDisplay;
            copy.Bold = source.Bold;
            copy.Image = source.Image;
            // The source's date is copied for the case where Store is told not to set the modify
            // user and date, which is when KeepModifiedDates is set.
            copy.DateModified = source.DateModified;
            // Stored before the children are copied, because they take their parent from the copy
            // through its ID.
            copy.Store(new DBObjectStoreOptions { SetModifyUserAndDate = !options.KeepModifiedDates });

            // Every option except NewElementName is passed on.
            var childOptions = new TestContainerCopyOptions
            {
                CopyPlannedTestUnitsAndTestCases = options.CopyPlannedTestUnitsAndTestCases,
                RefreshTestCasesFromLibrary = options.RefreshTestCasesFromLibrary,
                CopyTestRuns = options.CopyTestRuns,
                CloneMode = options.CloneMode,
                KeepModifiedDates = options.KeepModifiedDates,
                CopyPermissions = options.CopyPermissions,
                AsynchronousCancel = options.AsynchronousCancel
            };
            foreach (var container in source.ChildTestContainers)
            {
                CopyNew(project, container, copy, childOptions);
            }

            foreach (var plan in source.ChildTestPlans)
            {
                // Plans get their own options: CopyPlannedTestUnitsAndTestCases becomes
                // CopyTemplatePlannedTestUnitsAndTestCases, and again no new name is given.
                TestPlanCloneController.CopyNew(project, plan, copy, new TestPlanCopyOptions
                {
                    CopyTemplatePlannedTestUnitsAndTestCases = options.CopyPlannedTestUnitsAndTestCases,
                    RefreshTestCasesFromLibrary = options.RefreshTestCasesFromLibrary,
                    CopyTestRuns = options.CopyTestRuns,
                    CloneMode = options.CloneMode,
                    KeepModifiedDates = options.KeepModifiedDates,
                    CopyPermissions = options.CopyPermissions,
                    AsynchronousCancel = options.AsynchronousCancel
                });
            }

            return copy;
        }
    }
}
