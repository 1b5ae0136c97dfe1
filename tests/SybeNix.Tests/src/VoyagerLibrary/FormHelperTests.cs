/*
 * Checks ResizeListViewColumns: widths above one are fixed pixels and the 0.5 share gets half of
 * what remains. For example, a client width of 496 leaves 496 - 120 - 64 = 312, so the first
 * column gets 156.
 */
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Xunit;

namespace SybeNix.Tests.VoyagerLibrary
{
    public class FormHelperTests
    {
        [Fact]
        public void Column_widths_above_one_are_pixels_and_the_others_share_what_is_left()
        {
            using (var list = new ListView { Width = 500 })
            {
                list.Columns.Add("Name");
                list.Columns.Add("Date");
                list.Columns.Add("State");

                FormHelper.ResizeListViewColumns(list, 0.5, 120, 64);

                var rest = list.ClientSize.Width - 120 - 64;
                Assert.Equal(rest / 2, list.Columns[0].Width);
                Assert.Equal(120, list.Columns[1].Width);
                Assert.Equal(64, list.Columns[2].Width);
            }
        }
    }
}
