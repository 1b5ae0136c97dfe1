namespace SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

    /// <summary>
    /// Takes the own default quick style from the test units below an element, so that all of
    /// them use the element's.
    /// </summary>
    public class QuickStyleResetController
    {
        private readonly Project _project;

        public QuickStyleResetController(Project project)
        {
            _project = project;
        }

        /// <summary>
        /// All test units below the unit, or all of the project's test units for the project.
        /// </summary>
        public void ResetAllChildren(IQuickStyleDefaultAware parent)
        {
            var units = parent is TestUnit unit ? unit.ChildTestUnits : _project.TestUnitManager.GetRootTestUnits();
            foreach (var child in units)
            {
                reset(child);
            }
        }

        private static void reset(TestUnit unit)
        {
            if (unit.DefaultQuickStyleID != 0)
            {
                unit.DefaultQuickStyleID = 0;
                unit.Store();
            }

            foreach (var child in unit.ChildTestUnits)
            {
                reset(child);
            }
        }
    }
}
