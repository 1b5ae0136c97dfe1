using System;
using SybeNix.Main.Helper.Base;

namespace SybeNix.Main.TestUnitsAndCases.QuickStyles
{
    /// <summary>
    /// The project's quick styles, each stored as soon as it is edited in the list.
    /// </summary>
    public partial class QuickStylesForm : ExtendedFormBase
    {
        public QuickStylesForm()
        {
            InitializeComponent();
        }

        private void quickStylesForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                RestoreState();
                CenterToParent();
            }
        }

        private void quickStylesForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            PersistState();
        }
    }
}
