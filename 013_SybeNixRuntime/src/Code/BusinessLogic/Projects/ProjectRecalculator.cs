namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    using System;
    using Ralvenor.VoyagerLibrary.Common.IO;
    using Ralvenor.VoyagerLibrary.Logging;
    using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
    using ZetaAsync;

    /// <summary>
    /// Works out again and stores the values a project derives from the places of its items: the
    /// heading numbers and order paths of the whole test unit and test case tree.
    /// </summary>
    public class ProjectRecalculator
    {
        private readonly Project _project;
        private readonly AsynchronousMode _asynchronousMode;
        private readonly Cancelable _cancelable;
        private readonly Action<string> _progress;

        public ProjectRecalculator(
            Project project,
            BugTrackerModuleBase bugTrackerModule,
            AsynchronousMode asynchronousMode,
            Cancelable cancelable,
            Action<string> progress)
        {
            _project = project;
            _asynchronousMode = asynchronousMode;
            _cancelable = cancelable;
            _progress = progress;
        }

        public void RecalculateCalculatedValues()
        {
            var rootTestUnits = _project.TestUnitManager.GetRootTestUnits();
            foreach (var testUnit in rootTestUnits)
            {
                if (_cancelable != null && _cancelable(testUnit) != CancelMode.Nothing)
                {
                    throw new OperationCanceledException();
                }

                _progress?.Invoke(testUnit.Title);
                testUnit.RecalculateHeadingNumbers(_asynchronousMode, null);
            }

            LogCentral.Current.Info("Recalculated the heading numbers of {0} root test units in project '{1}'.", rootTestUnits.Count, _project.Name);
        }
    }
}
