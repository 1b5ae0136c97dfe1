namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits
{
    using System;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
    using SybeNix.Runtime.Code.ThreadPooling;

    /// <summary>
    /// Copies test units, alone or with everything below them, into the same or another project.
    /// </summary>
    public static class TestUnitCloneController
    {
        /// <summary>
        /// A stored copy of the unit alone (no children) with its attribute values, last under the
        /// given parent (null: at the root).
        /// </summary>
        public static TestUnit ShallowClone(TestUnit source, Project project, TestUnit parent)
        {
            var clone = project.TestUnitManager.CreateNewTestUnit();
            clone.Title = source.Title;
            clone.Description = source.Description;
            clone.Parent = parent;
            clone.EntailDefaultTestVariantPreset = source.EntailDefaultTestVariantPreset;
            if (source.Project == project)
            {
                clone.DefaultTestVariantPresetID = source.DefaultTestVariantPresetID;
                clone.DefaultQuickStyleID = source.DefaultQuickStyleID;
            }

            var siblings = parent == null ? project.TestUnitManager.GetRootTestUnits() : parent.ChildTestUnits;
            clone.OrderPosition = siblings.Select(unit => unit.OrderPosition).DefaultIfEmpty(-1).Max() + 1;
            clone.Store();
            AttributeCloneController.CopyAttributesFrom(clone, project, source);
            return clone;
        }

        /// <summary>
        /// Stored copies of the units with their child units and test cases. Throws
        /// OperationCanceledException once the cancel says so; what was copied until then stays.
        /// </summary>
        public static TestUnit[] DeepClone(IAsynchronousCancel cancel, TestUnit[] sources, Project project, TestUnit parent,
            AttributeMaterialization attributeMaterialization)
        {
            return sources.Select(source => deepClone(cancel, source, project, parent, attributeMaterialization)).ToArray();
        }

        private static TestUnit deepClone(IAsynchronousCancel cancel, TestUnit source, Project project, TestUnit parent,
            AttributeMaterialization attributeMaterialization)
        {
            AsynchronousCancelHelper.CheckThrowCancel(cancel);

            // The children are read before the copy is stored, so that a unit copied into itself
            // does not copy its own copy.
            var childUnits = source.ChildTestUnits.ToArray();
            var childCases = source.ChildTestCases;
            var clone = ShallowClone(source, project, parent);
            DeepClone(cancel, childUnits, project, clone, attributeMaterialization);
            foreach (var testCase in childCases)
            {
                TestCaseCloneController.DeepClone(testCase, project, clone, attributeMaterialization);
            }

            return clone;
        }
    }
}
