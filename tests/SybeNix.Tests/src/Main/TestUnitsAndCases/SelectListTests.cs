/*
 * Only checks that a new TestUnitSelectListControl can run UpdateUI and then be disposed without
 * throwing.
 */
using SybeNix.Main.TestUnitsAndCases.TestUnits;
using Xunit;

namespace SybeNix.Tests.Main.TestUnitsAndCases
{
    public class SelectListTests
    {
        [Fact]
        public void The_test_case_list_of_the_unit_selection_opens_ready_for_a_filter()
        {
            using (var list = new TestUnitSelectListControl())
            {
                list.UpdateUI();
            }
        }
    }
}
