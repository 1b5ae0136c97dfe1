namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Common.Collections;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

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

        /// <summary>
        /// A tree of the test cases under the units they stand in, each unit once with the units
        /// above it, units and cases in the order given.
        /// </summary>
        public static ITree<TestUnitOrCaseOrVariantHolder> BuildTreeFromFlatTestCases(TestCase[] testCases)
        {
            var tree = NodeTree<TestUnitOrCaseOrVariantHolder>.NewTree();
            var unitNodes = new Dictionary<int, INode<TestUnitOrCaseOrVariantHolder>>();
            foreach (var testCase in testCases)
            {
                getUnitNode(tree, unitNodes, testCase.TestUnit).AddChild(new TestUnitOrCaseOrVariantHolder(testCase));
            }

            return tree;
        }

        private static INode<TestUnitOrCaseOrVariantHolder> getUnitNode(ITree<TestUnitOrCaseOrVariantHolder> tree,
            Dictionary<int, INode<TestUnitOrCaseOrVariantHolder>> unitNodes, TestUnit unit)
        {
            if (unit == null)
            {
                return tree;
            }

            if (!unitNodes.TryGetValue(unit.ID, out var node))
            {
                node = getUnitNode(tree, unitNodes, unit.Parent).AddChild(new TestUnitOrCaseOrVariantHolder(unit));
                unitNodes[unit.ID] = node;
            }

            return node;
        }
    }
}
