namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits
{
    using System;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    public class TestUnitController
    {
        private readonly Project _project;

        public TestUnitController(Project project)
        {
            _project = project;
        }

        /// <summary>
        /// Walks down from the parent by the titles given, taking the child unit of each title
        /// (case-insensitive) or creating it last among its siblings, and returns the deepest unit.
        /// </summary>
        public TestUnit CheckCreateTestUnitsByName(TestUnit parent, string[] names)
        {
            var current = parent;
            foreach (var name in names.Select(name => name.Trim()).Where(name => name.Length > 0))
            {
                var siblings = current == null ? _project.TestUnitManager.GetRootTestUnits() : current.ChildTestUnits;
                var unit = siblings.FirstOrDefault(sibling => string.Equals(sibling.Title, name, StringComparison.OrdinalIgnoreCase));
                if (unit == null)
                {
                    unit = _project.TestUnitManager.CreateNewTestUnit();
                    unit.Parent = current;
                    unit.Title = name;
                    unit.OrderPosition = siblings.Select(sibling => sibling.OrderPosition).DefaultIfEmpty(-1).Max() + 1;
                    unit.Store();
                }

                current = unit;
            }

            return current;
        }
    }
}
