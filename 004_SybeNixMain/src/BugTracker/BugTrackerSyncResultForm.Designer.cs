namespace SybeNix.Main.BugTracker
    {
    partial class BugTrackerSyncResultForm
        {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BugTrackerSyncResultForm));
            this.panel1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.errorItemCountValueLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelBoldControl();
            this.unchangedItemCountValueLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelBoldControl();
            this.changedItemCountValueLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelBoldControl();
            this.totalItemCountValueLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelBoldControl();
            this.errorLink = new ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.errorItemCountLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.unchangedItemCountLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.totalItemCountLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.changedItemCountLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorLink.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
            this.panel1.Appearance.FontSizeDelta = ((int)(resources.GetObject("panel1.Appearance.FontSizeDelta")));
            this.panel1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("panel1.Appearance.FontStyleDelta")));
            this.panel1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panel1.Appearance.GradientMode")));
            this.panel1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panel1.Appearance.Image")));
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.errorItemCountValueLabel);
            this.panel1.Controls.Add(this.unchangedItemCountValueLabel);
            this.panel1.Controls.Add(this.changedItemCountValueLabel);
            this.panel1.Controls.Add(this.totalItemCountValueLabel);
            this.panel1.Controls.Add(this.errorLink);
            this.panel1.Controls.Add(this.errorItemCountLabel);
            this.panel1.Controls.Add(this.unchangedItemCountLabel);
            this.panel1.Controls.Add(this.totalItemCountLabel);
            this.panel1.Controls.Add(this.changedItemCountLabel);
            this.panel1.Name = "panel1";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.FontSizeDelta = ((int)(resources.GetObject("buttonCancel.Appearance.FontSizeDelta")));
            this.buttonCancel.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("buttonCancel.Appearance.FontStyleDelta")));
            this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
            this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.ImageIndex = ((int)(resources.GetObject("buttonCancel.ImageOptions.ImageIndex")));
            this.buttonCancel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonCancel.ImageOptions.SvgImage")));
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // errorItemCountValueLabel
            // 
            resources.ApplyResources(this.errorItemCountValueLabel, "errorItemCountValueLabel");
            this.errorItemCountValueLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("errorItemCountValueLabel.Appearance.Font")));
            this.errorItemCountValueLabel.Appearance.FontSizeDelta = ((int)(resources.GetObject("errorItemCountValueLabel.Appearance.FontSizeDelta")));
            this.errorItemCountValueLabel.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("errorItemCountValueLabel.Appearance.FontStyleDelta")));
            this.errorItemCountValueLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("errorItemCountValueLabel.Appearance.GradientMode")));
            this.errorItemCountValueLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("errorItemCountValueLabel.Appearance.Image")));
            this.errorItemCountValueLabel.Appearance.Options.UseFont = true;
            this.errorItemCountValueLabel.Appearance.Options.UseTextOptions = true;
            this.errorItemCountValueLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.errorItemCountValueLabel.Name = "errorItemCountValueLabel";
            // 
            // unchangedItemCountValueLabel
            // 
            resources.ApplyResources(this.unchangedItemCountValueLabel, "unchangedItemCountValueLabel");
            this.unchangedItemCountValueLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("unchangedItemCountValueLabel.Appearance.Font")));
            this.unchangedItemCountValueLabel.Appearance.FontSizeDelta = ((int)(resources.GetObject("unchangedItemCountValueLabel.Appearance.FontSizeDelta")));
            this.unchangedItemCountValueLabel.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("unchangedItemCountValueLabel.Appearance.FontStyleDelta")));
            this.unchangedItemCountValueLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("unchangedItemCountValueLabel.Appearance.GradientMode")));
            this.unchangedItemCountValueLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("unchangedItemCountValueLabel.Appearance.Image")));
            this.unchangedItemCountValueLabel.Appearance.Options.UseFont = true;
            this.unchangedItemCountValueLabel.Appearance.Options.UseTextOptions = true;
            this.unchangedItemCountValueLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.unchangedItemCountValueLabel.Name = "unchangedItemCountValueLabel";
            // 
            // changedItemCountValueLabel
            // 
            resources.ApplyResources(this.changedItemCountValueLabel, "changedItemCountValueLabel");
            this.changedItemCountValueLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("changedItemCountValueLabel.Appearance.Font")));
            this.changedItemCountValueLabel.Appearance.FontSizeDelta = ((int)(resources.GetObject("changedItemCountValueLabel.Appearance.FontSizeDelta")));
            this.changedItemCountValueLabel.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("changedItemCountValueLabel.Appearance.FontStyleDelta")));
            this.changedItemCountValueLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("changedItemCountValueLabel.Appearance.GradientMode")));
            this.changedItemCountValueLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("changedItemCountValueLabel.Appearance.Image")));
            this.changedItemCountValueLabel.Appearance.Options.UseFont = true;
            this.changedItemCountValueLabel.Appearance.Options.UseTextOptions = true;
            this.changedItemCountValueLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.changedItemCountValueLabel.Name = "changedItemCountValueLabel";
            // 
            // totalItemCountValueLabel
            // 
            resources.ApplyResources(this.totalItemCountValueLabel, "totalItemCountValueLabel");
            this.totalItemCountValueLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("totalItemCountValueLabel.Appearance.Font")));
            this.totalItemCountValueLabel.Appearance.FontSizeDelta = ((int)(resources.GetObject("totalItemCountValueLabel.Appearance.FontSizeDelta")));
            this.totalItemCountValueLabel.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("totalItemCountValueLabel.Appearance.FontStyleDelta")));
            this.totalItemCountValueLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("totalItemCountValueLabel.Appearance.GradientMode")));
            this.totalItemCountValueLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("totalItemCountValueLabel.Appearance.Image")));
            this.totalItemCountValueLabel.Appearance.Options.UseFont = true;
            this.totalItemCountValueLabel.Appearance.Options.UseTextOptions = true;
            this.totalItemCountValueLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.totalItemCountValueLabel.Name = "totalItemCountValueLabel";
            // 
            // errorLink
            // 
            this.errorLink.AllowAutoWidth = true;
            resources.ApplyResources(this.errorLink, "errorLink");
            this.errorLink.CausesValidation = false;
            this.errorLink.Name = "errorLink";
            this.errorLink.Properties.AccessibleDescription = resources.GetString("errorLink.Properties.AccessibleDescription");
            this.errorLink.Properties.AccessibleName = resources.GetString("errorLink.Properties.AccessibleName");
            this.errorLink.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("errorLink.Properties.Appearance.BackColor")));
            this.errorLink.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("errorLink.Properties.Appearance.Font")));
            this.errorLink.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("errorLink.Properties.Appearance.FontSizeDelta")));
            this.errorLink.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("errorLink.Properties.Appearance.FontStyleDelta")));
            this.errorLink.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("errorLink.Properties.Appearance.GradientMode")));
            this.errorLink.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("errorLink.Properties.Appearance.Image")));
            this.errorLink.Properties.Appearance.Options.UseBackColor = true;
            this.errorLink.Properties.Appearance.Options.UseFont = true;
            this.errorLink.Properties.AutoHeight = ((bool)(resources.GetObject("errorLink.Properties.AutoHeight")));
            this.errorLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.errorLink.Properties.Caption = resources.GetString("errorLink.Properties.Caption");
            this.errorLink.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("errorLink.Properties.Mask.AutoComplete")));
            this.errorLink.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("errorLink.Properties.Mask.BeepOnError")));
            this.errorLink.Properties.Mask.EditMask = resources.GetString("errorLink.Properties.Mask.EditMask");
            this.errorLink.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("errorLink.Properties.Mask.IgnoreMaskBlank")));
            this.errorLink.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("errorLink.Properties.Mask.MaskType")));
            this.errorLink.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("errorLink.Properties.Mask.PlaceHolder")));
            this.errorLink.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("errorLink.Properties.Mask.SaveLiteral")));
            this.errorLink.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("errorLink.Properties.Mask.ShowPlaceHolders")));
            this.errorLink.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("errorLink.Properties.Mask.UseMaskAsDisplayFormat")));
            this.errorLink.Properties.NullValuePrompt = resources.GetString("errorLink.Properties.NullValuePrompt");
            this.errorLink.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("errorLink.Properties.NullValuePromptShowForEmptyValue")));
            this.errorLink.Properties.ReadOnly = true;
            this.errorLink.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.errorLink_OpenLink);
            // 
            // errorItemCountLabel
            // 
            resources.ApplyResources(this.errorItemCountLabel, "errorItemCountLabel");
            this.errorItemCountLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("errorItemCountLabel.Appearance.Font")));
            this.errorItemCountLabel.Appearance.FontSizeDelta = ((int)(resources.GetObject("errorItemCountLabel.Appearance.FontSizeDelta")));
            this.errorItemCountLabel.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("errorItemCountLabel.Appearance.FontStyleDelta")));
            this.errorItemCountLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("errorItemCountLabel.Appearance.GradientMode")));
            this.errorItemCountLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("errorItemCountLabel.Appearance.Image")));
            this.errorItemCountLabel.Appearance.Options.UseFont = true;
            this.errorItemCountLabel.Name = "errorItemCountLabel";
            // 
            // unchangedItemCountLabel
            // 
            resources.ApplyResources(this.unchangedItemCountLabel, "unchangedItemCountLabel");
            this.unchangedItemCountLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("unchangedItemCountLabel.Appearance.Font")));
            this.unchangedItemCountLabel.Appearance.FontSizeDelta = ((int)(resources.GetObject("unchangedItemCountLabel.Appearance.FontSizeDelta")));
            this.unchangedItemCountLabel.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("unchangedItemCountLabel.Appearance.FontStyleDelta")));
            this.unchangedItemCountLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("unchangedItemCountLabel.Appearance.GradientMode")));
            this.unchangedItemCountLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("unchangedItemCountLabel.Appearance.Image")));
            this.unchangedItemCountLabel.Appearance.Options.UseFont = true;
            this.unchangedItemCountLabel.Name = "unchangedItemCountLabel";
            // 
            // totalItemCountLabel
            // 
            resources.ApplyResources(this.totalItemCountLabel, "totalItemCountLabel");
            this.totalItemCountLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("totalItemCountLabel.Appearance.Font")));
            this.totalItemCountLabel.Appearance.FontSizeDelta = ((int)(resources.GetObject("totalItemCountLabel.Appearance.FontSizeDelta")));
            this.totalItemCountLabel.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("totalItemCountLabel.Appearance.FontStyleDelta")));
            this.totalItemCountLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("totalItemCountLabel.Appearance.GradientMode")));
            this.totalItemCountLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("totalItemCountLabel.Appearance.Image")));
            this.totalItemCountLabel.Appearance.Options.UseFont = true;
            this.totalItemCountLabel.Name = "totalItemCountLabel";
            // 
            // changedItemCountLabel
            // 
            resources.ApplyResources(this.changedItemCountLabel, "changedItemCountLabel");
            this.changedItemCountLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("changedItemCountLabel.Appearance.Font")));
            this.changedItemCountLabel.Appearance.FontSizeDelta = ((int)(resources.GetObject("changedItemCountLabel.Appearance.FontSizeDelta")));
            this.changedItemCountLabel.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("changedItemCountLabel.Appearance.FontStyleDelta")));
            this.changedItemCountLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("changedItemCountLabel.Appearance.GradientMode")));
            this.changedItemCountLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("changedItemCountLabel.Appearance.Image")));
            this.changedItemCountLabel.Appearance.Options.UseFont = true;
            this.changedItemCountLabel.Name = "changedItemCountLabel";
            // 
            // BugTrackerSyncResultForm
            // 
            this.AcceptButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Appearance.FontSizeDelta = ((int)(resources.GetObject("BugTrackerSyncResultForm.Appearance.FontSizeDelta")));
            this.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("BugTrackerSyncResultForm.Appearance.FontStyleDelta")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("BugTrackerSyncResultForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("BugTrackerSyncResultForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BugTrackerSyncResultForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.BugTrackerSyncResultForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorLink.Properties)).EndInit();
            this.ResumeLayout(false);

            }

        #endregion Windows Form Designer generated code

        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel1;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl changedItemCountLabel;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl errorItemCountLabel;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl unchangedItemCountLabel;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl totalItemCountLabel;
        private ExtendedControlsLibrary.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit errorLink;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelBoldControl errorItemCountValueLabel;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelBoldControl unchangedItemCountValueLabel;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelBoldControl changedItemCountValueLabel;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelBoldControl totalItemCountValueLabel;
        }
    }
