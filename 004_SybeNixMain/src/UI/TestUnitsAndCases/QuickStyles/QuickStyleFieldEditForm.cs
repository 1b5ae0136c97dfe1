/*
 * A dialog for editing one QuickStyleField: its name and a type combination, plus type-specific
 * advanced settings. Initialize must run before the form loads, because Load reads the field and
 * the input flag to fill the combo box and select the entry that matches the field. Then Load sets
 * _isInitialized and builds the advanced settings grid once. Each later type change writes the
 * controls back into the field, stores the field if it is empty, and shows a fresh provider from
 * StyleFieldPropertyGridProviderFactory in the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.StyleFieldPropertyGridProviders;
using SybeNix.Main.Helper.Base;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Tools;

namespace SybeNix.Main.UI.TestUnitsAndCases.QuickStyles {
    public class QuickStyleFieldEditForm : ExtendedFormBase {

        /// <summary>
        /// Stays false while Load fills and selects the combo box, so selection changes during
        /// setup do not build advanced settings too early.
        /// </summary>
        private bool _isInitialized = false;
        private QuickStyleField _styleField;
        private bool _forInput;

        private System.ComponentModel.IContainer components = null;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit textBoxName;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label1;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl xtraTabControl1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage informationTabPage;
        private ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit typeComboBox;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label3;
        private SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl advancedSettingsPropertyGrid;
        private SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl propertyGrid;

        public QuickStyleFieldEditForm()
            : base() {
            InitializeComponent();
        }

        protected override void InitiallyFillLists() {
            base.InitiallyFillLists();

            typeComboBox.Properties.Items.Clear();
            // The choices depend on _forInput, so Initialize has to be called first.
            typeComboBox.Properties.Items.AddRange(StyleFieldPropertyGridProviderFactory.GetSelectableCombinations(_forInput).Cast<object>().ToArray());

            // The information page is bound to the field only when the check returns true.
            if (CheckHideInformationTabPage(informationTabPage)) {
                BindInformationsToPropertyGrid(_styleField, propertyGrid);
            }
        }

        protected override void FillItemToControls() {
            base.FillItemToControls();

            // The first combination is the fallback when no entry matches the field.
            typeComboBox.SelectedIndex = 0;
            // select correct entry of combo box
            foreach (SelectableCombination entry in typeComboBox.Properties.Items) {
                if (entry.IsEqualTo(_styleField)) {
                    typeComboBox.SelectedItem = entry;
                    break;
                }
            }

            textBoxName.Text = _styleField.Name;
        }


        protected override void FillControlsToItem() {
            base.FillControlsToItem();

            // This cast assumes an item is selected, which the default index 0 in
            // FillItemToControls provides.
            var selectableCombination = (SelectableCombination)typeComboBox.SelectedItem;
            _styleField.FieldMainType = selectableCombination.FieldMainType;
            _styleField.FieldType = selectableCombination.FieldType;

            _styleField.Name = textBoxName.Text;
        }

        public override void UpdateUI() {
            base.UpdateUI();

            // The name is trimmed, so a name of only spaces, such as "  ", has length 0 and
            // disables OK.
            buttonOK.Enabled =
                textBoxName.Text.Trim().Length > 0;
        }

        private void QuickStyleFieldEditForm_Load(object sender, EventArgs e) {
            WinFormsPersistanceHelper.RestoreState(this);
            CenterToParent();

            InitiallyFillLists();
            FillItemToControls();

            _isInitialized = true;
            // Called directly because the selection made in FillItemToControls happened before
            // _isInitialized was true, so the grid would otherwise stay empty.
            typeComboBox_SelectedIndexChanged(null, null);

            UpdateUI();
        }

        private void QuickStyleFieldEditForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Saves the window state that Load restores.
            WinFormsPersistanceHelper.SaveState(this);
        }


        public void Initialize(
              QuickStyleField styleField
            , bool forInput
            ) {
            _styleField = styleField;
            _forInput = forInput;
        }



        private void textBoxName_TextChanged(object sender, EventArgs e) {
            UpdateUI();
        }

        private void typeComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateUI();

            if (_isInitialized) {
                // create advanced settings of this type
                fillAdvancedSettings();
            }
        }

        private void fillAdvancedSettings() {
            // Copies the chosen type and name into the field first, so the provider is created for
            // the new type.
            FillControlsToItem();

            if (_styleField.IsEmpty) {
                // store it so that some child record can reference it
                if (string.IsNullOrEmpty(_styleField.Name)) {
                    // A GUID string is used only when the user has typed no name.
                    _styleField.Name = Guid.NewGuid().ToString(); // have to be unique so autogenerate it
                }
                _styleField.StoreIfEmpty();
            }


            // Clearing first makes the grid drop the previous provider before the new one is
            // assigned.
            advancedSettingsPropertyGrid.SelectedObject = null;
            advancedSettingsPropertyGrid.SelectedObject = StyleFieldPropertyGridProviderFactory.CreateByFieldType(_styleField);
        }

        private void buttonOK_Click(object sender, EventArgs e) {
            // The button's DialogResult is OK, so the form closes after this copies the controls
            // into the field. Cancel skips this copy, but edits made by a type change are already
            // in the field.
            FillControlsToItem();
        }

        private void QuickStyleFieldEditForm_Shown(object sender, EventArgs e) {
            textBoxName.Focus();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickStyleFieldEditForm));
            this.textBoxName = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.label1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.xtraTabControl1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.xtraTabPage1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.advancedSettingsPropertyGrid = new SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl();
            this.typeComboBox = new ExtendedControlsLibrary.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
            this.label3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.informationTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.propertyGrid = new SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.typeComboBox.Properties)).BeginInit();
            this.informationTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Bold = false;
            this.textBoxName.CueText = null;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Properties.AccessibleDescription = resources.GetString("textBoxName.Properties.AccessibleDescription");
            this.textBoxName.Properties.AccessibleName = resources.GetString("textBoxName.Properties.AccessibleName");
            this.textBoxName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxName.Properties.Appearance.Font")));
            this.textBoxName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxName.Properties.Appearance.GradientMode")));
            this.textBoxName.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("textBoxName.Properties.Appearance.Image")));
            this.textBoxName.Properties.Appearance.Options.UseFont = true;
            this.textBoxName.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxName.Properties.AutoHeight")));
            this.textBoxName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxName.Properties.Mask.AutoComplete")));
            this.textBoxName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxName.Properties.Mask.BeepOnError")));
            this.textBoxName.Properties.Mask.EditMask = resources.GetString("textBoxName.Properties.Mask.EditMask");
            this.textBoxName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxName.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxName.Properties.Mask.MaskType")));
            this.textBoxName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxName.Properties.Mask.PlaceHolder")));
            this.textBoxName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxName.Properties.Mask.SaveLiteral")));
            this.textBoxName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxName.Properties.Mask.ShowPlaceHolders")));
            this.textBoxName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxName.Properties.NullValuePrompt = resources.GetString("textBoxName.Properties.NullValuePrompt");
            this.textBoxName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxName.Properties.NullValuePromptShowForEmptyValue")));
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.DisabledImage")));
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            this.label1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label1.Appearance.GradientMode")));
            this.label1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.HoverImage")));
            this.label1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.Image")));
            this.label1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.PressedImage")));
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.DisabledImage")));
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            this.label2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label2.Appearance.GradientMode")));
            this.label2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.HoverImage")));
            this.label2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.Image")));
            this.label2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.PressedImage")));
            this.label2.Name = "label2";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
            this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
            this.buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.xtraTabControl1);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.buttonOK);
            this.panelControl1.Name = "panelControl1";
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("xtraTabControl1.AppearancePage.Header.Font")));
            this.xtraTabControl1.AppearancePage.Header.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("xtraTabControl1.AppearancePage.Header.GradientMode")));
            this.xtraTabControl1.AppearancePage.Header.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabControl1.AppearancePage.Header.Image")));
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.informationTabPage});
            // 
            // xtraTabPage1
            // 
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.Controls.Add(this.advancedSettingsPropertyGrid);
            this.xtraTabPage1.Controls.Add(this.typeComboBox);
            this.xtraTabPage1.Controls.Add(this.textBoxName);
            this.xtraTabPage1.Controls.Add(this.label2);
            this.xtraTabPage1.Controls.Add(this.label3);
            this.xtraTabPage1.Controls.Add(this.label1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            // 
            // advancedSettingsPropertyGrid
            // 
            resources.ApplyResources(this.advancedSettingsPropertyGrid, "advancedSettingsPropertyGrid");
            this.advancedSettingsPropertyGrid.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("advancedSettingsPropertyGrid.Appearance.Font")));
            this.advancedSettingsPropertyGrid.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("advancedSettingsPropertyGrid.Appearance.GradientMode")));
            this.advancedSettingsPropertyGrid.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("advancedSettingsPropertyGrid.Appearance.Image")));
            this.advancedSettingsPropertyGrid.Appearance.Options.UseFont = true;
            this.advancedSettingsPropertyGrid.Name = "advancedSettingsPropertyGrid";
            this.advancedSettingsPropertyGrid.SelectedObjects = new object[0];
            // 
            // typeComboBox
            // 
            resources.ApplyResources(this.typeComboBox, "typeComboBox");
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.Properties.AccessibleDescription = resources.GetString("typeComboBox.Properties.AccessibleDescription");
            this.typeComboBox.Properties.AccessibleName = resources.GetString("typeComboBox.Properties.AccessibleName");
            this.typeComboBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("typeComboBox.Properties.Appearance.Font")));
            this.typeComboBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("typeComboBox.Properties.Appearance.GradientMode")));
            this.typeComboBox.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("typeComboBox.Properties.Appearance.Image")));
            this.typeComboBox.Properties.Appearance.Options.UseFont = true;
            this.typeComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("typeComboBox.Properties.AutoHeight")));
            this.typeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("typeComboBox.Properties.Buttons"))))});
            this.typeComboBox.Properties.DropDownRows = 20;
            this.typeComboBox.Properties.NullValuePrompt = resources.GetString("typeComboBox.Properties.NullValuePrompt");
            this.typeComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("typeComboBox.Properties.NullValuePromptShowForEmptyValue")));
            this.typeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.typeComboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.DisabledImage")));
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            this.label3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label3.Appearance.GradientMode")));
            this.label3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.HoverImage")));
            this.label3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.Image")));
            this.label3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.PressedImage")));
            this.label3.Name = "label3";
            // 
            // informationTabPage
            // 
            resources.ApplyResources(this.informationTabPage, "informationTabPage");
            this.informationTabPage.Controls.Add(this.propertyGrid);
            this.informationTabPage.Name = "informationTabPage";
            // 
            // propertyGrid
            // 
            resources.ApplyResources(this.propertyGrid, "propertyGrid");
            this.propertyGrid.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("propertyGrid.Appearance.Font")));
            this.propertyGrid.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("propertyGrid.Appearance.GradientMode")));
            this.propertyGrid.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("propertyGrid.Appearance.Image")));
            this.propertyGrid.Appearance.Options.UseFont = true;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.SelectedObjects = new object[0];
            // 
            // QuickStyleFieldEditForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("QuickStyleFieldEditForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("QuickStyleFieldEditForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("QuickStyleFieldEditForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuickStyleFieldEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QuickStyleFieldEditForm_FormClosing);
            this.Load += new System.EventHandler(this.QuickStyleFieldEditForm_Load);
            this.Shown += new System.EventHandler(this.QuickStyleFieldEditForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.typeComboBox.Properties)).EndInit();
            this.informationTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }

}
