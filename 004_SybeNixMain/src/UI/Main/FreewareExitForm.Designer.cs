using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.Licensing;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.Runtime.Code.App;
using SybeNix.Main.AppHost;

namespace SybeNix.Main.UI.Main
{
    partial class FreewareExitForm : ExtendedFormBase
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FreewareExitForm));
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelControl2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.labelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLargeLabelBoldControl();
            this.linkLabel1 = new ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit.MyBoldHyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkLabel1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.Name = "labelControl2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            this.label3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.label3.Name = "label3";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.pictureBox2);
            this.panelControl1.Controls.Add(this.pictureBox1);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.label3);
            this.panelControl1.Controls.Add(this.linkLabel1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Name = "labelControl1";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AllowAutoWidth = true;
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.CausesValidation = false;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Properties.AllowFocused = false;
            this.linkLabel1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("linkLabel1.Properties.Appearance.BackColor")));
            this.linkLabel1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("linkLabel1.Properties.Appearance.Font")));
            this.linkLabel1.Properties.Appearance.Options.UseBackColor = true;
            this.linkLabel1.Properties.Appearance.Options.UseFont = true;
            this.linkLabel1.Properties.Appearance.Options.UseTextOptions = true;
            this.linkLabel1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.linkLabel1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.linkLabel1.Properties.ReadOnly = true;
            this.linkLabel1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.linkLabel1_OpenLink);
            // 
            // FreewareExitForm
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("FreewareExitForm.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FreewareExitForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FreewareExitForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FreewareExitForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkLabel1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label3;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLargeLabelBoldControl labelControl1;
        private ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit.MyBoldHyperLinkEdit linkLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
