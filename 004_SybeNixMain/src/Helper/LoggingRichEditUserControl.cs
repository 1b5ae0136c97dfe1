/*
 * Hosts one LoggingRichEditControl that fills the control and is exposed through LoggingControl;
 * at run time the background is mapped to a system color through the DevExpress look-and-feel.
 */
using DevExpress.LookAndFeel;
using System.Windows.Forms;
using SybeNix.Main.Helper.Base;

namespace SybeNix.Main.Helper
{
    public partial class LoggingRichEditUserControl : ExtendedUserControlBase
    {
        public LoggingRichEditUserControl()
        {
            this.InitializeComponent();
            if (!this.DesignMode)
                this.BackColor = DevExpress.LookAndFeel.LookAndFeelHelper.GetSystemColor((UserLookAndFeel)this.LookAndFeel, this.BackColor);
        }

        public LoggingRichEditControl LoggingControl { get { return this.loggingRichEditControl1; } }
    }
}
