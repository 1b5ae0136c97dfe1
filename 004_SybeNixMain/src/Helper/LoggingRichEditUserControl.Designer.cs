using System.Windows.Forms;

namespace SybeNix.Main.Helper
{
    partial class LoggingRichEditUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose(); base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.loggingRichEditControl1 = new SybeNix.Main.Helper.LoggingRichEditControl();
            this.SuspendLayout();

            this.loggingRichEditControl1.BackColor = global::System.Drawing.SystemColors.Window;
            this.loggingRichEditControl1.BorderStyle = BorderStyle.None;
            this.loggingRichEditControl1.Dock = DockStyle.Fill;
            this.loggingRichEditControl1.ErrorCount = 0;
            this.loggingRichEditControl1.Location = new global::System.Drawing.Point(1, 1);
            this.loggingRichEditControl1.MinimumLogLevel = SybeNix.Runtime.Code.Sys.Logging.LogLevel.Warning;
            this.loggingRichEditControl1.Name = "loggingRichEditControl1";
            this.loggingRichEditControl1.ReadOnly = true;
            this.loggingRichEditControl1.Size = new global::System.Drawing.Size(148, 148);
            this.loggingRichEditControl1.TabIndex = 0;
            this.loggingRichEditControl1.Text = "";
            this.loggingRichEditControl1.WarningCount = 0;

            this.Appearance.BackColor = global::System.Drawing.SystemColors.ControlDark;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.loggingRichEditControl1);
            this.Name = "LoggingRichEditUserControl";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ResumeLayout(false);
        }
        #endregion

        private LoggingRichEditControl loggingRichEditControl1;
    }
}
