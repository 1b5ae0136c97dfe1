namespace SybeNix.Main.Helper.Progress
{
    partial class BackgroundWorkerLongProgressForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.MarqueeProgressBarControl ProgressBarControl;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl textControl;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton CmdCancel;
        private System.Windows.Forms.Timer cancelGuardTimer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackgroundWorkerLongProgressForm));
            this.ProgressBarControl = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.textControl = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.CmdCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.cancelGuardTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ProgressBarControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ProgressBarControl
            // 
            resources.ApplyResources(this.ProgressBarControl, "ProgressBarControl");
            this.ProgressBarControl.Name = "ProgressBarControl";
            // 
            // textControl
            // 
            resources.ApplyResources(this.textControl, "textControl");
            this.textControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textControl.Appearance.Font")));
            this.textControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.textControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.textControl.Name = "textControl";
            // 
            // CmdCancel
            // 
            resources.ApplyResources(this.CmdCancel, "CmdCancel");
            this.CmdCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdCancel.Appearance.Font")));
            this.CmdCancel.Appearance.Options.UseFont = true;
            this.CmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.WantDrawFocusRectangle = true;
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // cancelGuardTimer
            // 
            this.cancelGuardTimer.Interval = 5000;
            this.cancelGuardTimer.Tick += new System.EventHandler(this.cancelGuardTimer_Tick);
            // 
            // BackgroundWorkerLongProgressForm
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.ProgressBarControl);
            this.Controls.Add(this.textControl);
            this.Controls.Add(this.CmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackgroundWorkerLongProgressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressForm_FormClosing);
            this.Load += new System.EventHandler(this.ProgressForm_Load);
            this.Shown += new System.EventHandler(this.BackgroundWorkerProgressForm_Shown);
            this.SizeChanged += new System.EventHandler(this.BackgroundWorkerLongProgressForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.ProgressBarControl.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
