using System.Windows.Forms;

namespace SybeNix.Main.Helper.Grid
{
    /// <summary>
    /// Cell paddings that the program's grids share.
    /// </summary>
    public static class XtraGridDimensions
    {
        /// <summary>
        /// For compact grids, e.g. summaries and pick lists, with little room around a cell's text.
        /// </summary>
        public static Padding UserCellPaddingNarrow => new Padding(2, 1, 2, 1);
    }
}
