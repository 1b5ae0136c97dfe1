using System.ComponentModel;

namespace SybeNix.Main.ExternalTools {
    partial class CannedExternalToolEditControl {
        private IContainer components = null;

        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit nameControl;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl SubjectLabel;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private FenviTec.Runtime.Editor.ScintillaSyntaxColoringEditorControl startCodeControl;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit cancellableCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit killExternalOnCancelCheckEdit;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(CannedExternalToolEditControl));
			this.nameControl = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.SubjectLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.myLabelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.startCodeControl = new FenviTec.Runtime.Editor.ScintillaSyntaxColoringEditorControl();
			this.cancellableCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.killExternalOnCancelCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
			((System.ComponentModel.ISupportInitialize)(this.nameControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startCodeControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancellableCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.killExternalOnCancelCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// nameControl
			// 
			resources.ApplyResources(this.nameControl, "nameControl");
			this.nameControl.Bold = false;
			this.nameControl.Name = "nameControl";
			this.nameControl.Properties.AccessibleDescription = resources.GetString("nameControl.Properties.AccessibleDescription");
			this.nameControl.Properties.AccessibleName = resources.GetString("nameControl.Properties.AccessibleName");
			this.nameControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameControl.Properties.Appearance.Font")));
			this.nameControl.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("nameControl.Properties.Appearance.FontSizeDelta")));
			this.nameControl.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("nameControl.Properties.Appearance.FontStyleDelta")));
			this.nameControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("nameControl.Properties.Appearance.GradientMode")));
			this.nameControl.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("nameControl.Properties.Appearance.Image")));
			this.nameControl.Properties.Appearance.Options.UseFont = true;
			this.nameControl.Properties.AutoHeight = ((bool)(resources.GetObject("nameControl.Properties.AutoHeight")));
			this.nameControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("nameControl.Properties.Mask.AutoComplete")));
			this.nameControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("nameControl.Properties.Mask.BeepOnError")));
			this.nameControl.Properties.Mask.EditMask = resources.GetString("nameControl.Properties.Mask.EditMask");
			this.nameControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("nameControl.Properties.Mask.IgnoreMaskBlank")));
			this.nameControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("nameControl.Properties.Mask.MaskType")));
			this.nameControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("nameControl.Properties.Mask.PlaceHolder")));
			this.nameControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("nameControl.Properties.Mask.SaveLiteral")));
			this.nameControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("nameControl.Properties.Mask.ShowPlaceHolders")));
			this.nameControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("nameControl.Properties.Mask.UseMaskAsDisplayFormat")));
			this.nameControl.Properties.NullValuePrompt = resources.GetString("nameControl.Properties.NullValuePrompt");
			this.nameControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("nameControl.Properties.NullValuePromptShowForEmptyValue")));
			this.nameControl.EditValueChanged += new System.EventHandler(this.nameControl_EditValueChanged);
			this.nameControl.Validating += new System.ComponentModel.CancelEventHandler(this.nameControl_Validating);
			// 
			// SubjectLabel
			// 
			resources.ApplyResources(this.SubjectLabel, "SubjectLabel");
			this.SubjectLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("SubjectLabel.Appearance.Font")));
			this.SubjectLabel.Appearance.FontSizeDelta = ((int)(resources.GetObject("SubjectLabel.Appearance.FontSizeDelta")));
			this.SubjectLabel.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("SubjectLabel.Appearance.FontStyleDelta")));
			this.SubjectLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("SubjectLabel.Appearance.GradientMode")));
			this.SubjectLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("SubjectLabel.Appearance.Image")));
			this.SubjectLabel.Appearance.Options.UseFont = true;
			this.SubjectLabel.Name = "SubjectLabel";
			// 
			// myLabelControl1
			// 
			resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
			this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
			this.myLabelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("myLabelControl1.Appearance.FontSizeDelta")));
			this.myLabelControl1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("myLabelControl1.Appearance.FontStyleDelta")));
			this.myLabelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("myLabelControl1.Appearance.GradientMode")));
			this.myLabelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("myLabelControl1.Appearance.Image")));
			this.myLabelControl1.Appearance.Options.UseFont = true;
			this.myLabelControl1.Name = "myLabelControl1";
			// 
			// startCodeControl
			// 
			resources.ApplyResources(this.startCodeControl, "startCodeControl");
			this.startCodeControl.Name = "startCodeControl";
			this.startCodeControl.ContentTextChanged += new System.EventHandler(this.startCodeControl_ContentTextChanged);
			// 
			// cancellableCheckEdit
			// 
			resources.ApplyResources(this.cancellableCheckEdit, "cancellableCheckEdit");
			this.cancellableCheckEdit.Name = "cancellableCheckEdit";
			this.cancellableCheckEdit.Properties.AccessibleDescription = resources.GetString("cancellableCheckEdit.Properties.AccessibleDescription");
			this.cancellableCheckEdit.Properties.AccessibleName = resources.GetString("cancellableCheckEdit.Properties.AccessibleName");
			this.cancellableCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cancellableCheckEdit.Properties.Appearance.Font")));
			this.cancellableCheckEdit.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("cancellableCheckEdit.Properties.Appearance.FontSizeDelta")));
			this.cancellableCheckEdit.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("cancellableCheckEdit.Properties.Appearance.FontStyleDelta")));
			this.cancellableCheckEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("cancellableCheckEdit.Properties.Appearance.GradientMode")));
			this.cancellableCheckEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("cancellableCheckEdit.Properties.Appearance.Image")));
			this.cancellableCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.cancellableCheckEdit.Properties.AutoHeight = ((bool)(resources.GetObject("cancellableCheckEdit.Properties.AutoHeight")));
			this.cancellableCheckEdit.Properties.AutoWidth = true;
			this.cancellableCheckEdit.Properties.Caption = resources.GetString("cancellableCheckEdit.Properties.Caption");
			this.cancellableCheckEdit.Properties.DisplayValueChecked = resources.GetString("cancellableCheckEdit.Properties.DisplayValueChecked");
			this.cancellableCheckEdit.Properties.DisplayValueGrayed = resources.GetString("cancellableCheckEdit.Properties.DisplayValueGrayed");
			this.cancellableCheckEdit.Properties.DisplayValueUnchecked = resources.GetString("cancellableCheckEdit.Properties.DisplayValueUnchecked");
			this.cancellableCheckEdit.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("cancellableCheckEdit.Properties.GlyphVerticalAlignment")));
			this.cancellableCheckEdit.CheckedChanged += new System.EventHandler(this.cancellableCheckEdit_CheckedChanged);
			// 
			// killExternalOnCancelCheckEdit
			// 
			resources.ApplyResources(this.killExternalOnCancelCheckEdit, "killExternalOnCancelCheckEdit");
			this.killExternalOnCancelCheckEdit.Name = "killExternalOnCancelCheckEdit";
			this.killExternalOnCancelCheckEdit.Properties.AccessibleDescription = resources.GetString("killExternalOnCancelCheckEdit.Properties.AccessibleDescription");
			this.killExternalOnCancelCheckEdit.Properties.AccessibleName = resources.GetString("killExternalOnCancelCheckEdit.Properties.AccessibleName");
			this.killExternalOnCancelCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("killExternalOnCancelCheckEdit.Properties.Appearance.Font")));
			this.killExternalOnCancelCheckEdit.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("killExternalOnCancelCheckEdit.Properties.Appearance.FontSizeDelta")));
			this.killExternalOnCancelCheckEdit.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("killExternalOnCancelCheckEdit.Properties.Appearance.FontStyleDelta")));
			this.killExternalOnCancelCheckEdit.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("killExternalOnCancelCheckEdit.Properties.Appearance.GradientMode")));
			this.killExternalOnCancelCheckEdit.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("killExternalOnCancelCheckEdit.Properties.Appearance.Image")));
			this.killExternalOnCancelCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.killExternalOnCancelCheckEdit.Properties.AutoHeight = ((bool)(resources.GetObject("killExternalOnCancelCheckEdit.Properties.AutoHeight")));
			this.killExternalOnCancelCheckEdit.Properties.AutoWidth = true;
			this.killExternalOnCancelCheckEdit.Properties.Caption = resources.GetString("killExternalOnCancelCheckEdit.Properties.Caption");
			this.killExternalOnCancelCheckEdit.Properties.DisplayValueChecked = resources.GetString("killExternalOnCancelCheckEdit.Properties.DisplayValueChecked");
			this.killExternalOnCancelCheckEdit.Properties.DisplayValueGrayed = resources.GetString("killExternalOnCancelCheckEdit.Properties.DisplayValueGrayed");
			this.killExternalOnCancelCheckEdit.Properties.DisplayValueUnchecked = resources.GetString("killExternalOnCancelCheckEdit.Properties.DisplayValueUnchecked");
			this.killExternalOnCancelCheckEdit.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("killExternalOnCancelCheckEdit.Properties.GlyphVerticalAlignment")));
			// 
			// pictureEdit1
			// 
			resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
			this.pictureEdit1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureEdit1.Name = "pictureEdit1";
			this.pictureEdit1.Properties.AccessibleDescription = resources.GetString("pictureEdit1.Properties.AccessibleDescription");
			this.pictureEdit1.Properties.AccessibleName = resources.GetString("pictureEdit1.Properties.AccessibleName");
			this.pictureEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit1.Properties.Appearance.BackColor")));
			this.pictureEdit1.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("pictureEdit1.Properties.Appearance.FontSizeDelta")));
			this.pictureEdit1.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("pictureEdit1.Properties.Appearance.FontStyleDelta")));
			this.pictureEdit1.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pictureEdit1.Properties.Appearance.GradientMode")));
			this.pictureEdit1.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("pictureEdit1.Properties.Appearance.Image")));
			this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
			this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pictureEdit1.Click += new System.EventHandler(this.pictureEdit1_EditValueChanged);
			// 
			// CannedExternalToolEditControl
			// 
			resources.ApplyResources(this, "$this");
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CannedExternalToolEditControl.Appearance.Font")));
			this.Appearance.FontSizeDelta = ((int)(resources.GetObject("CannedExternalToolEditControl.Appearance.FontSizeDelta")));
			this.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("CannedExternalToolEditControl.Appearance.FontStyleDelta")));
			this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("CannedExternalToolEditControl.Appearance.GradientMode")));
			this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("CannedExternalToolEditControl.Appearance.Image")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.pictureEdit1);
			this.Controls.Add(this.cancellableCheckEdit);
			this.Controls.Add(this.killExternalOnCancelCheckEdit);
			this.Controls.Add(this.startCodeControl);
			this.Controls.Add(this.nameControl);
			this.Controls.Add(this.myLabelControl1);
			this.Controls.Add(this.SubjectLabel);
			this.Name = "CannedExternalToolEditControl";
			((System.ComponentModel.ISupportInitialize)(this.nameControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startCodeControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancellableCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.killExternalOnCancelCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
    }
}
