/*
 * A dialog for picking test cases, either from a tree of test units and cases on one tab or from a
 * filtered list on the other. A pair of check edits acting as radio buttons decides which of the
 * two controls is the active source. Picking something in a control checks that control's radio
 * button. The OK button is enabled only while the active control has checked items. Load restores
 * the saved window state, fills both controls and marks the chosen tab, and closing saves the
 * state again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using ExtendedControlsLibrary.Skinning;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomTabControl;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

namespace SybeNix.Main.TestUnitsAndCases.TestCases.Select {
    /// <summary>
    /// Dialog to select test cases either from the tree of test units and
    /// cases or from the filtered list of test cases.
    /// </summary>
    public class TestCaseSelectionForm : ExtendedFormBase {

        #region Member Variables

        /// <summary>
        /// Owns barManager, which is created with this container, so disposing it in Dispose
        /// releases the bar manager too.
        /// </summary>
        IContainer components;

        BarManager barManager;
        BarDockControl barDockControlTop;
        BarDockControl barDockControlBottom;
        BarDockControl barDockControlLeft;
        BarDockControl barDockControlRight;

        MySimpleButton buttonCancel;
        MySimpleButton buttonOK;

        BarButtonItem buttonMenuImport;
        BarButtonItem buttonMenuLink;

        TestCaseSelectTreeControl selectedTestUnitsAndCasesControl;
        MyCheckEdit useTreeSelectionRadioButton;
        MyCheckEdit useListSelectionRadioButton;
        TestCaseSelectListControl selectedTestCasesListFilterControl;

        MyPanelControl panelControl1;
        MyXtraTabControl tabControl;

        MyXtraTabPage testUnitsAndCasesTabPage;
        MyXtraTabPage testCasesListTabPage;

        /// <summary>
        /// Re-entry guard: clearing the other radio button raises its CheckedChanged, which calls
        /// handleSelectionTypeRadioButtonChanged again; the flag makes that nested call skip
        /// straight to UpdateUI.
        /// </summary>
        bool _insideCheckChangeHandling = false;
        /// <summary>
        /// True while the form loads, so SelectionChanged events raised while the controls are
        /// filled do not switch the chosen radio button.
        /// </summary>
        bool _isInsideLoad = false;

        /// <summary>
        /// Filled in InitiallyFillLists; showCheck relies on them, so updateShownChecks must not
        /// run before that call.
        /// </summary>
        Font _regularFont;
        Font _boldFont;

        /// <summary>
        /// The tree control is returned only while its radio button is checked; in every other
        /// case, including neither being checked, the list control is used.
        /// </summary>
        ITestCaseSelectControl selectControl {
            get {
                if (useTreeSelectionRadioButton.Checked)
                    return selectedTestUnitsAndCasesControl;
                else
                    return selectedTestCasesListFilterControl;
            }
        }

        #endregion

        #region Public Properties

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TestCaseHolder SelectedItem {
            get {
                // Returns null after Cancel or any other result than OK, so callers only get a
                // value for a confirmed dialog; the setter below ignores DialogResult and writes
                // to whichever control is active at that moment.
                if (DialogResult != DialogResult.OK)
                    return null;
                return selectControl.SelectedItem;
            }
            set { selectControl.SelectedItem = value; }
        }

        // Pass property to sub control to make it appear in designer property grid
        [DefaultValue(true)]
        public bool DisplayTestCases {
            get {
                // Forwards only to the tree control; the list control has no counterpart.
                return selectedTestUnitsAndCasesControl.DisplayTestCases;
            }
            set {
                selectedTestUnitsAndCasesControl.DisplayTestCases = value;
            }
        }

        #endregion

        #region Public Methods

        public TestCaseSelectionForm() {
            InitializeComponent();

            // The handlers are hooked up only outside the designer.
            if (!DesignMode) {
                selectedTestUnitsAndCasesControl.NeedUpdateUI.Add(testSuitSelectControl1_NeedUpdateUI);
                selectedTestCasesListFilterControl.NeedUpdateUI.Add(selectedTestCasesListFilterControl_NeedUpdateUI);
            }
        }

        public override void UpdateUI() {
            base.UpdateUI();
            // For example, CheckCount 0 on the active control disables OK, and 1 or more enables
            // it.
            buttonOK.Enabled = selectControl.CheckCount > 0;
        }

        protected override void InitiallyFillLists() {
            base.InitiallyFillLists();
            _regularFont = SkinHelper.StandardFont;
            _boldFont = SkinHelper.StandardFontBold;
        }

        #endregion

        #region Private Events

        private void testSuitSelectionForm_Load(object sender, System.EventArgs e) {
            if (DesignMode)
                return;

            // Set before anything is filled so that the SelectionChanged handlers return early
            // during loading.
            this._isInsideLoad = true;

            // Load saved state and center
            WinFormsPersistanceHelper.RestoreState(this);

            // Re-center after restoring to make sure it appears in the center of the parent
            // form, even if the parent form was repositioned in the earlier call to
            // RestoreState.
            this.CenterToParent();

            // Fill catalog objects
            InitiallyFillLists();

            // Fill tree and regenerate check boxes
            FillItemToControls();

            UpdateUI();

            // Runs after InitiallyFillLists so the fonts exist, and after filling so the tab
            // captions get their marker.
            updateShownChecks();

            _isInsideLoad = false;
        }

        private void buttonOK_Click(object sender, System.EventArgs e) {
            // Runs before the form closes, because buttonOK's DialogResult is OK.
            FillControlsToItem();
        }

        private void testSuitSelectionForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Save form state
            WinFormsPersistanceHelper.SaveState(this);
        }

        private void testSuitSelectControl1_NeedUpdateUI(object sender, System.EventArgs e) {
            UpdateUI();
        }

        private void useTreeSelectionRadioButton_CheckedChanged(object sender, System.EventArgs e) {
            handleSelectionTypeRadioButtonChanged(useTreeSelectionRadioButton, useListSelectionRadioButton);
        }

        private void useListSelectionRadioButton_CheckedChanged(object sender, System.EventArgs e) {
            handleSelectionTypeRadioButtonChanged(useListSelectionRadioButton, useTreeSelectionRadioButton);
        }

        /// <summary>
        /// rb1 is the button whose state just changed and rb2 is the other one. For example, when
        /// the list button is checked, the tree button is cleared; its nested CheckedChanged event
        /// finds the guard set and only updates the UI.
        /// </summary>
        private void handleSelectionTypeRadioButtonChanged(MyCheckEdit rb1, MyCheckEdit rb2) {
            if (!_insideCheckChangeHandling) {
                _insideCheckChangeHandling = true;

                // Switch states of radio buttons
                if (rb1.Checked)
                    rb2.Checked = false;
                // Covers rb1 being unchecked while rb2 is checked; then rb1 is left cleared.
                if (rb2.Checked)
                    rb1.Checked = false;

                // Update "chosen" markers on tabs
                updateShownChecks();

                _insideCheckChangeHandling = false;
            }

            // Called outside the guard, so nested calls also refresh the OK button for the new
            // active control.
            UpdateUI();
        }

        private void updateShownChecks() {
            showCheck(testUnitsAndCasesTabPage, useTreeSelectionRadioButton);
            showCheck(testCasesListTabPage, useListSelectionRadioButton);
        }

        private void showCheck(Control tabPage, MyCheckEdit radioButton) {
            // Strips any earlier marker before one is added, e.g. "List (•)" becomes "List", so
            // the marker is never doubled; these characters are also removed from the ends of the
            // caption itself.
            tabPage.Text = tabPage.Text.Trim(' ', '*', '(', ')', '•');

            if (radioButton.Checked) {
                tabPage.Text += " (•)";
                radioButton.Font = _boldFont;
            } else {
                radioButton.Font = _regularFont;
            }
        }

        private void selectedTestCasesListFilterControl_NeedUpdateUI(object sender, EventArgs e) {
            UpdateUI();
        }

        private void selectedTestUnitsAndCasesControl_SelectionChanged(object sender, EventArgs e) {
            if (_isInsideLoad)
                return;
            // Makes the tree the active source; the resulting CheckedChanged event clears the list
            // radio button.
            useTreeSelectionRadioButton.Checked = true;
            UpdateUI();
        }

        private void selectedTestCasesListFilterControl_SelectionChanged(object sender, EventArgs e) {
            if (_isInsideLoad)
                return;
            // Makes the list the active source; the resulting CheckedChanged event clears the tree
            // radio button.
            useListSelectionRadioButton.Checked = true;
            UpdateUI();
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds the controls from the form's resources. Only the tree radio button gets a
        /// RadioGroupIndex, so handleSelectionTypeRadioButtonChanged is what keeps the two buttons
        /// exclusive. The tree tab is selected at start.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(TestCaseSelectionForm));
            this.buttonCancel = new MySimpleButton();
            this.buttonOK = new MySimpleButton();
            this.selectedTestUnitsAndCasesControl = new TestCaseSelectTreeControl();
            this.useTreeSelectionRadioButton = new MyCheckEdit();
            this.useListSelectionRadioButton = new MyCheckEdit();
            this.selectedTestCasesListFilterControl = new TestCaseSelectListControl();
            this.panelControl1 = new MyPanelControl();
            this.tabControl = new MyXtraTabControl();
            this.testUnitsAndCasesTabPage = new MyXtraTabPage();
            this.testCasesListTabPage = new MyXtraTabPage();
            this.barManager = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.buttonMenuImport = new BarButtonItem();
            this.buttonMenuLink = new BarButtonItem();
            
            ((ISupportInitialize)(this.useTreeSelectionRadioButton.Properties)).BeginInit();
            ((ISupportInitialize)(this.useListSelectionRadioButton.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.testUnitsAndCasesTabPage.SuspendLayout();
            this.testCasesListTabPage.SuspendLayout();
            ((ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            //
            // buttonCancel
            //
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            //
            // buttonOK
            //
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            //
            // selectedTestUnitsAndCasesControl
            //
            resources.ApplyResources(this.selectedTestUnitsAndCasesControl, "selectedTestUnitsAndCasesControl");
            this.selectedTestUnitsAndCasesControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("selectedTestUnitsAndCasesControl.Appearance.Font")));
            this.selectedTestUnitsAndCasesControl.Appearance.Options.UseFont = true;
            this.selectedTestUnitsAndCasesControl.AutoInitialize = true;
            this.selectedTestUnitsAndCasesControl.Name = "selectedTestUnitsAndCasesControl";
            this.selectedTestUnitsAndCasesControl.SelectionChanged += new System.EventHandler(this.selectedTestUnitsAndCasesControl_SelectionChanged);
            //
            // useTreeSelectionRadioButton
            //
            resources.ApplyResources(this.useTreeSelectionRadioButton, "useTreeSelectionRadioButton");
            this.useTreeSelectionRadioButton.Name = "useTreeSelectionRadioButton";
            this.useTreeSelectionRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("useTreeSelectionRadioButton.Properties.Appearance.Font")));
            this.useTreeSelectionRadioButton.Properties.Appearance.Options.UseFont = true;
            this.useTreeSelectionRadioButton.Properties.Caption = resources.GetString("useTreeSelectionRadioButton.Properties.Caption");
            this.useTreeSelectionRadioButton.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)unchecked((CheckStyles)(-1)));
            this.useTreeSelectionRadioButton.Properties.RadioGroupIndex = 1;
            this.useTreeSelectionRadioButton.CheckedChanged += new System.EventHandler(this.useTreeSelectionRadioButton_CheckedChanged);
            //
            // useListSelectionRadioButton
            //
            resources.ApplyResources(this.useListSelectionRadioButton, "useListSelectionRadioButton");
            this.useListSelectionRadioButton.Name = "useListSelectionRadioButton";
            this.useListSelectionRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("useListSelectionRadioButton.Properties.Appearance.Font")));
            this.useListSelectionRadioButton.Properties.Appearance.Options.UseFont = true;
            this.useListSelectionRadioButton.Properties.Caption = resources.GetString("useListSelectionRadioButton.Properties.Caption");
            this.useListSelectionRadioButton.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)unchecked((CheckStyles)(-1)));
            this.useListSelectionRadioButton.CheckedChanged += new System.EventHandler(this.useListSelectionRadioButton_CheckedChanged);
            //
            // selectedTestCasesListFilterControl
            //
            resources.ApplyResources(this.selectedTestCasesListFilterControl, "selectedTestCasesListFilterControl");
            this.selectedTestCasesListFilterControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("selectedTestCasesListFilterControl.Appearance.Font")));
            this.selectedTestCasesListFilterControl.Appearance.Options.UseFont = true;
            this.selectedTestCasesListFilterControl.AutoInitialize = true;
            this.selectedTestCasesListFilterControl.Name = "selectedTestCasesListFilterControl";
            this.selectedTestCasesListFilterControl.SelectionChanged += new System.EventHandler(this.selectedTestCasesListFilterControl_SelectionChanged);
            //
            // panelControl1
            //
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = ((DevExpress.XtraEditors.Controls.BorderStyles)(((DevExpress.XtraEditors.Controls.BorderStyles)(DevExpress.XtraEditors.Controls.BorderStyles.NoBorder))));
            this.panelControl1.Controls.Add(this.tabControl);
            this.panelControl1.Controls.Add(this.buttonCancel);
            this.panelControl1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            //
            // tabControl
            //
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("tabControl.AppearancePage.Header.Font")));
            this.tabControl.AppearancePage.Header.Options.UseFont = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.testUnitsAndCasesTabPage;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.testUnitsAndCasesTabPage,
            this.testCasesListTabPage});
            //
            // testUnitsAndCasesTabPage
            //
            this.testUnitsAndCasesTabPage.Controls.Add(this.selectedTestUnitsAndCasesControl);
            this.testUnitsAndCasesTabPage.Controls.Add(this.useTreeSelectionRadioButton);
            this.testUnitsAndCasesTabPage.Name = "testUnitsAndCasesTabPage";
            resources.ApplyResources(this.testUnitsAndCasesTabPage, "testUnitsAndCasesTabPage");
            //
            // testCasesListTabPage
            //
            this.testCasesListTabPage.Controls.Add(this.selectedTestCasesListFilterControl);
            this.testCasesListTabPage.Controls.Add(this.useListSelectionRadioButton);
            this.testCasesListTabPage.Name = "testCasesListTabPage";
            resources.ApplyResources(this.testCasesListTabPage, "testCasesListTabPage");
            //
            // barManager
            //
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new BarItem[] {
            this.buttonMenuImport,
            this.buttonMenuLink});
            this.barManager.MaxItemId = 2;
            //
            // barDockControlTop
            //
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager;
            //
            // barDockControlBottom
            //
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager;
            //
            // barDockControlLeft
            //
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager;
            //
            // barDockControlRight
            //
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager;
            //
            // buttonMenuImport
            //
            resources.ApplyResources(this.buttonMenuImport, "buttonMenuImport");
            this.buttonMenuImport.Id = 0;
            this.buttonMenuImport.Name = "buttonMenuImport";
            //
            // buttonMenuLink
            //
            resources.ApplyResources(this.buttonMenuLink, "buttonMenuLink");
            this.buttonMenuLink.Id = 1;
            this.buttonMenuLink.Name = "buttonMenuLink";
            //
            // TestCaseSelectionForm
            //
            this.AcceptButton = this.buttonOK;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimizeBox = false;
            this.Name = "TestCaseSelectionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.testSuitSelectionForm_FormClosing);
            this.Load += new System.EventHandler(this.testSuitSelectionForm_Load);
            ((ISupportInitialize)(this.useTreeSelectionRadioButton.Properties)).EndInit();
            ((ISupportInitialize)(this.useListSelectionRadioButton.Properties)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.testUnitsAndCasesTabPage.ResumeLayout(false);
            this.testCasesListTabPage.ResumeLayout(false);
            ((ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
