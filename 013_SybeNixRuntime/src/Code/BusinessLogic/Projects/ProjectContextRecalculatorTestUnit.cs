namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    using Ralvenor.VoyagerLibrary.Common.IO;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
    using SybeNix.Runtime.Code.ThreadPooling;
    using ZetaAsync;

    /// <summary>
    /// Works out again and stores the values derived from the places of the items of one test unit
    /// or one test case (heading numbers), before they are exported or after items were imported.
    /// </summary>
    public class ProjectContextRecalculatorTestUnit
    {
        private readonly Project _project;
        private readonly Cancelable _cancelable;

        public ProjectContextRecalculatorTestUnit(Project project, Cancelable cancelable = null)
        {
            _project = project;
            _cancelable = cancelable;
        }

        public void RecalculateCalculatedValues(TestUnit testUnit)
        {
            checkCancel(testUnit);
            testUnit.RecalculateHeadingNumbers(AsynchronousMode.Synchronous, null);
        }

        public void RecalculateCalculatedValues(TestCase testCase)
        {
            checkCancel(testCase);
            testCase.RecalculateHeadingNumbers(AsynchronousMode.Synchronous, null);
        }

        private void checkCancel(object item)
        {
            CancelHelper.CheckThrowCancel(_cancelable, item);
        }
    }
}
