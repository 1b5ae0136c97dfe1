namespace SybeNix.Main.ExternalTools {
    public partial class ExternalToolEditControl {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalToolEditControl));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.startCodeControl = new FenviTec.Runtime.Editor.ScintillaSyntaxColoringEditorControl();
            this.myLabelControl1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.cannedControl = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.labelControl2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.killExternalOnCancelCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.cancellableCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.startCodeControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cannedControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.killExternalOnCancelCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancellableCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // startCodeControl
            // 
            resources.ApplyResources(this.startCodeControl, "startCodeControl");
            this.startCodeControl.Name = "startCodeControl";
            this.startCodeControl.ContentTextChanged += new System.EventHandler(this.startCodeControl_ContentTextChanged);
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("myLabelControl1.Appearance.Font")));
            this.myLabelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.myLabelControl1, "myLabelControl1");
            this.myLabelControl1.Name = "myLabelControl1";
            // 
            // cannedControl
            // 
            resources.ApplyResources(this.cannedControl, "cannedControl");
            this.cannedControl.Name = "cannedControl";
            this.cannedControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cannedControl.Properties.Appearance.Font")));
            this.cannedControl.Properties.Appearance.Options.UseFont = true;
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            this.cannedControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cannedControl.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cannedControl.Properties.Buttons1"))), resources.GetString("cannedControl.Properties.Buttons2"), ((int)(resources.GetObject("cannedControl.Properties.Buttons3"))), ((bool)(resources.GetObject("cannedControl.Properties.Buttons4"))), ((bool)(resources.GetObject("cannedControl.Properties.Buttons5"))), ((bool)(resources.GetObject("cannedControl.Properties.Buttons6"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("cannedControl.Properties.Buttons7"), resources.GetObject("cannedControl.Properties.Buttons8"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("cannedControl.Properties.Buttons9"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("cannedControl.Properties.Buttons10"))))});
            this.cannedControl.Properties.NullValuePrompt = ((string)(resources.GetObject("cannedControl.Properties.NullValuePrompt")));
            this.cannedControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cannedControl.SelectedValueChanged += new System.EventHandler(this.cannedControl_SelectedValueChanged);
            this.cannedControl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cannedControl_ButtonClick);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // killExternalOnCancelCheckEdit
            // 
            resources.ApplyResources(this.killExternalOnCancelCheckEdit, "killExternalOnCancelCheckEdit");
            this.killExternalOnCancelCheckEdit.Name = "killExternalOnCancelCheckEdit";
            this.killExternalOnCancelCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("killExternalOnCancelCheckEdit.Properties.Appearance.Font")));
            this.killExternalOnCancelCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.killExternalOnCancelCheckEdit.Properties.AutoWidth = true;
            this.killExternalOnCancelCheckEdit.Properties.Caption = ((string)(resources.GetObject("killExternalOnCancelCheckEdit.Properties.Caption")));
            // 
            // cancellableCheckEdit
            // 
            resources.ApplyResources(this.cancellableCheckEdit, "cancellableCheckEdit");
            this.cancellableCheckEdit.Name = "cancellableCheckEdit";
            this.cancellableCheckEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cancellableCheckEdit.Properties.Appearance.Font")));
            this.cancellableCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.cancellableCheckEdit.Properties.AutoWidth = true;
            this.cancellableCheckEdit.Properties.Caption = ((string)(resources.GetObject("cancellableCheckEdit.Properties.Caption")));
            this.cancellableCheckEdit.CheckedChanged += new System.EventHandler(this.cancellableCheckEdit_CheckedChanged);
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit1.Properties.Appearance.BackColor")));
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Click += new System.EventHandler(this.pictureEdit1_EditValueChanged);
            // 
            // ExternalToolEditControl
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ExternalToolEditControl.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.cancellableCheckEdit);
            this.Controls.Add(this.killExternalOnCancelCheckEdit);
            this.Controls.Add(this.cannedControl);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.startCodeControl);
            this.Controls.Add(this.myLabelControl1);
            this.Name = "ExternalToolEditControl";
            resources.ApplyResources(this, "$this");
            this.VisibleChanged += new System.EventHandler(this.ExternalToolEditControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.startCodeControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cannedControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.killExternalOnCancelCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancellableCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FenviTec.Runtime.Editor.ScintillaSyntaxColoringEditorControl startCodeControl;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit cannedControl;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit killExternalOnCancelCheckEdit;
        private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit cancellableCheckEdit;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
    }
}
