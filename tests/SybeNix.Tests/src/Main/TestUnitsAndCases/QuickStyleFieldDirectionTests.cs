using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.StyleFieldPropertyGridProviders;
using SybeNix.Tests.Runtime;
using Xunit;

namespace SybeNix.Tests.Main.TestUnitsAndCases
{
    public class QuickStyleFieldDirectionTests
    {
        [Fact]
        public void A_field_of_a_kind_offered_for_the_test_case_or_the_result_is_listed_there_again()
        {
            using (var folder = new ProjectFolder())
            {
                var manager = folder.Project.QuickManager;
                var style = manager.CreateNewQuickStyle();
                style.Name = "Manual";
                style.Store();
                foreach (var forInput in new[] { true, false })
                {
                    var kind = StyleFieldPropertyGridProviderFactory.GetSelectableCombinations(forInput).Last();
                    var field = manager.CreateNewQuickStyleField();
                    field.QuickStyle = style;
                    field.Name = forInput ? "Input" : "Result";
                    field.FieldMainType = kind.FieldMainType;
                    field.FieldType = kind.FieldType;
                    field.Store();
                }

                // The quick style form lists a field under the test case or the result fields by this flag.
                Assert.Equal(new[] { "Input" }, style.Fields.Where(f => f.IsForInput).Select(f => f.Name));
                Assert.Equal(new[] { "Result" }, style.Fields.Where(f => !f.IsForInput).Select(f => f.Name));
            }
        }
    }
}
