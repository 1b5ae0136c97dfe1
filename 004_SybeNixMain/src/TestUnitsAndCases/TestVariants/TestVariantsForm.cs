using System;
using SybeNix.Main.Helper.Base;

namespace SybeNix.Main.TestUnitsAndCases.TestVariants
{
    /// <summary>
    /// The project's test variants and their presets, each stored as soon as it is edited in its list.
    /// </summary>
    public partial class TestVariantsForm : ExtendedFormBase
    {
        public TestVariantsForm()
        {
            InitializeComponent();
        }

        private void testVariantsForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                RestoreState();
                CenterToParent();
            }
        }

        private void testVariantsForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            PersistState();
        }
    }
}
