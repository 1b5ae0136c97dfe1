/*
 * Checks that HistoryComboBox.AddHistoryItem adds the current Text without duplicates.
 */
using SybeNix.Main.Helper.ExtendedControl;
using Xunit;

namespace SybeNix.Tests.Main.Helper
{
    public class HistoryComboBoxTests
    {
        [Fact]
        public void Adding_a_text_that_is_already_in_the_history_moves_it_to_the_top()
        {
            using (var comboBox = new HistoryComboBox())
            {
                foreach (var text in new[] { "alpha", "beta", "alpha" })
                {
                    comboBox.Text = text;
                    comboBox.AddHistoryItem();
                }

                // "alpha", "beta", then "alpha" again gives beta on top, then alpha moved to the
                // top: alpha, beta.
                Assert.Equal(new object[] { "alpha", "beta" }, comboBox.Properties.Items);
            }
        }
    }
}
