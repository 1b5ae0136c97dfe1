using System.Drawing;
using System.Windows.Forms;

namespace SybeNix.Main.UI.Print {
    public partial class PrintButton {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintButton));
            this.printButtonContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.printToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.saveAsPDFDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsMicrosoftOfficeWordDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.regenerateDocumentToPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printButtonEnableTimer = new System.Windows.Forms.Timer(this.components);
            this.buttonPrint = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.printButtonContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // printButtonContextMenuStrip
            // 
            resources.ApplyResources(this.printButtonContextMenuStrip, "printButtonContextMenuStrip");
            this.printButtonContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printToolStripMenuItem1,
            this.toolStripSeparator3,
            this.saveAsPDFDocumentToolStripMenuItem,
            this.saveAsMicrosoftOfficeWordDocumentToolStripMenuItem,
            this.toolStripSeparator4,
            this.printToolStripMenuItem,
            this.toolStripSeparator1,
            this.regenerateDocumentToPrintToolStripMenuItem});
            this.printButtonContextMenuStrip.Name = "contextMenuStrip1";
            this.printButtonContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.printButtonContextMenuStrip_Opening);
            // 
            // printToolStripMenuItem1
            // 
            resources.ApplyResources(this.printToolStripMenuItem1, "printToolStripMenuItem1");
            this.printToolStripMenuItem1.Name = "printToolStripMenuItem1";
            this.printToolStripMenuItem1.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // saveAsPDFDocumentToolStripMenuItem
            // 
            resources.ApplyResources(this.saveAsPDFDocumentToolStripMenuItem, "saveAsPDFDocumentToolStripMenuItem");
            this.saveAsPDFDocumentToolStripMenuItem.Name = "saveAsPDFDocumentToolStripMenuItem";
            this.saveAsPDFDocumentToolStripMenuItem.Click += new System.EventHandler(this.saveAsPdfFileToolStripMenuItem_Click);
            // 
            // saveAsMicrosoftOfficeWordDocumentToolStripMenuItem
            // 
            resources.ApplyResources(this.saveAsMicrosoftOfficeWordDocumentToolStripMenuItem, "saveAsMicrosoftOfficeWordDocumentToolStripMenuItem");
            this.saveAsMicrosoftOfficeWordDocumentToolStripMenuItem.Name = "saveAsMicrosoftOfficeWordDocumentToolStripMenuItem";
            this.saveAsMicrosoftOfficeWordDocumentToolStripMenuItem.Click += new System.EventHandler(this.saveAsDocFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // printToolStripMenuItem
            // 
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printerSettingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // regenerateDocumentToPrintToolStripMenuItem
            // 
            resources.ApplyResources(this.regenerateDocumentToPrintToolStripMenuItem, "regenerateDocumentToPrintToolStripMenuItem");
            this.regenerateDocumentToPrintToolStripMenuItem.Name = "regenerateDocumentToPrintToolStripMenuItem";
            this.regenerateDocumentToPrintToolStripMenuItem.Click += new System.EventHandler(this.regenerateDocumentToPrintToolStripMenuItem_Click);
            // 
            // printButtonEnableTimer
            // 
            this.printButtonEnableTimer.Interval = 2000;
            this.printButtonEnableTimer.Tick += new System.EventHandler(this.printButtonEnableTimer_Tick);
            // 
            // buttonPrint
            // 
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonPrint.Appearance.Font")));
            this.buttonPrint.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonPrint.Appearance.GradientMode")));
            this.buttonPrint.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrint.Appearance.Image")));
            this.buttonPrint.Appearance.Options.UseFont = true;
            this.buttonPrint.ContextMenuStrip = this.printButtonContextMenuStrip;
            this.buttonPrint.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrint.Image")));
            this.buttonPrint.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.WantDrawFocusRectangle = true;
            this.buttonPrint.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // PrintButton
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.BackColor = ((System.Drawing.Color) (resources.GetObject("PrintButton.Appearance.BackColor")));
            this.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("PrintButton.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject("PrintButton.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image) (resources.GetObject("PrintButton.Appearance.Image")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.buttonPrint);
            this.MinimumSize = new System.Drawing.Size(81, 28);
            this.Name = "PrintButton";
            this.printButtonContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ContextMenuStrip printButtonContextMenuStrip;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonPrint;
        private ToolStripMenuItem printToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem saveAsPDFDocumentToolStripMenuItem;
        private ToolStripMenuItem saveAsMicrosoftOfficeWordDocumentToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem regenerateDocumentToPrintToolStripMenuItem;
        private Timer printButtonEnableTimer;
    }
}
