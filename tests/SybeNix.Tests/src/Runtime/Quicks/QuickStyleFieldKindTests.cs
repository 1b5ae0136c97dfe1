/*
 * Checks that a quick style field keeps the input or result side it was chosen from. One field
 * takes its main type from the combinations offered for input and one from those offered for
 * results. After the style is read again, each field's IsForInput must match its origin.
 */
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.StyleFieldPropertyGridProviders;
using Xunit;

namespace SybeNix.Tests.Runtime.Quicks
{
    public class QuickStyleFieldKindTests
    {
        [Fact]
        public void A_field_of_a_kind_chosen_among_the_test_case_fields_stays_a_test_case_field_and_a_result_field_a_result_field()
        {
            using (var folder = new ProjectFolder())
            {
                var manager = folder.Project.QuickManager;
                var style = manager.CreateNewQuickStyle();
                style.Name = "Manual test";
                style.Store();
                foreach (var forInput in new[] { true, false })
                {
                    var field = manager.CreateNewQuickStyleField();
                    field.QuickStyle = style;
                    field.Name = forInput ? "Remark" : "Tester's note";
                    // Last picks the final entry of each list, so the two fields get different
                    // main types. IsForInput is then judged from the stored main type alone.
                    field.FieldMainType = StyleFieldPropertyGridProviderFactory.GetSelectableCombinations(forInput).Last().FieldMainType;
                    field.Store();
                }

                // Reading the style again by ID makes the assertions use the fields as stored
                // rather than the objects built above.
                var fields = manager.GetQuickStyleByID(style.ID).Fields;
                Assert.Equal(new[] { "Remark" }, fields.Where(f => f.IsForInput).Select(f => f.Name));
                Assert.Equal(new[] { "Tester's note" }, fields.Where(f => !f.IsForInput).Select(f => f.Name));
            }
        }
    }
}
