/*
 * Walks a quick style through its life. Two fields are stored in one order and read back in
 * another, a check-box result field keeps its texts, an edit made on a clone is copied back and
 * stored, and deleting the style removes its fields too. All reads go through QuickManager, so
 * each assertion sees stored state.
 */
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.StyleFieldPropertyGridProviders;
using Xunit;

namespace SybeNix.Tests.Runtime.Quicks
{
    public class QuickStylesTests
    {
        [Fact]
        public void AQuickStyleKeepsItsFieldsInOrderTakesOverAnEditAndIsDeletedWithThem()
        {
            using (var folder = new ProjectFolder())
            {
                var manager = folder.Project.QuickManager;
                var style = manager.CreateNewQuickStyle();
                style.Name = "Manual test";
                style.Store();
                foreach (var name in new[] { "Step", "Expected result" })
                {
                    var field = manager.CreateNewQuickStyleField();
                    field.QuickStyle = style;
                    field.Name = name;
                    field.FieldMainType = name == "Step" ? QuickStyleFieldMainType.Step_Input : QuickStyleFieldMainType.ExpectedResult;
                    // Step gets the higher position although it is stored first, so the read-back
                    // order below shows fields are sorted by OrderPosition, not by insertion.
                    field.OrderPosition = name == "Step" ? 2 : 1;
                    if (name != "Step")
                    {
                        ((QuickStyleFieldPropertyGridProviderResultAsCheckBox)field.FieldInfo).UncheckedTestResult = "Not applicable";
                    }

                    field.Store();
                }

                var stored = manager.GetAllQuickStyles().Single(s => s.Name == "Manual test");
                Assert.Equal(new[] { "Expected result", "Step" }, stored.Fields.Select(f => f.Name));
                var expected = (QuickStyleFieldPropertyGridProviderResultAsCheckBox)stored.Fields.First().FieldInfo;
                Assert.Equal("Not applicable", expected.UncheckedTestResult);
                // The checked result was never set, so Passed is the value a new check-box field
                // starts with.
                Assert.Equal("Passed", expected.CheckedTestResult);

                var step = stored.Fields.Last();
                // The edit is made on a clone and copied back with CopyFrom, so after Store the
                // field has the new name while keeping its main type.
                var clone = step.Clone();
                clone.Name = "Action";
                step.CopyFrom(clone, AttributeMaterialization.AfterLoad);
                step.Store();
                Assert.Equal("Action", manager.GetQuickStyleFieldByID(step.ID).Name);
                Assert.Equal(QuickStyleFieldMainType.Step_Input, manager.GetQuickStyleFieldByID(step.ID).FieldMainType);

                // Deleting the style must also delete its fields, which is why the step can no
                // longer be found by ID.
                stored.Delete();
                Assert.DoesNotContain(manager.GetAllQuickStyles(), s => s.ID == stored.ID);
                Assert.Null(manager.GetQuickStyleFieldByID(step.ID));
            }
        }
    }
}
