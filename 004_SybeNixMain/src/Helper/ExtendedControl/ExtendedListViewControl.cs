/*
 * Subclasses the legacy extended list view and adds only a designer component container, which is
 * created in the constructor and disposed together with the control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SybeNix.DynamicScripting;

namespace SybeNix.Main.Helper.ExtendedControl
{
    public class ExtendedListViewControl : SybeNix.LegacyUi.ExtendedListViewControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ExtendedListViewControl()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            // Base disposal runs last and on both the disposing and finalizer paths, after the
            // container has been released.
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
