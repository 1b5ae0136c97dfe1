/*
 * A modal dialog edits a test environment's name and description, and a second tab shows its
 * details in a property grid. On load it restores the saved window state, centers on its parent,
 * fills lists, copies the environment into the controls and refreshes the UI. On close it saves
 * the window state and, only when the result is OK, copies the controls back into the environment.
 * TestEnvironment must be set before the form loads, because each fill method uses it without a
 * null check. The description goes through an editor that resolves inline images against the
 * environment's image folder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomTabControl;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;

using Ralvenor.VoyagerLibrary.WinForms.Persistance;

using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Helper.MultiLineEditors;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments;

namespace SybeNix.Main.TestPlansAndRuns.TestEnvironments
{
    public class TestEnvironmentEditForm : ExtendedFormBase
    {
        private IContainer components;
        private MyTextEdit titleTextBox;
        private MyLabelControl label2;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyPanelControl panelControl1;
        private MyXtraTabControl xtraTabControl1;
        private MyXtraTabPage xtraTabPage1;
        private MyXtraTabPage xtraTabPage2;
        private ExtendedPropertyGridControl propertyGrid;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonMenuImport;
        private BarButtonItem buttonMenuLink;
        private MyLabelControl label3;
        private CombinedHtmlOrMarkdownEditorControl descriptionControl;

        public TestEnvironmentEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caller sets this before showing the form. On OK the edits are written into this same
        /// object, so the caller sees them on the reference it passed in.
        /// </summary>
        public Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments.TestEnvironment TestEnvironment { get; set; }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // The property grid is bound only when the check returns true for the information tab;
            // otherwise the grid stays unbound.
            if (CheckHideInformationTabPage(xtraTabPage2))
            {
                BindInformationsToPropertyGrid(TestEnvironment, propertyGrid);
            }
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            TestEnvironment.Name = titleTextBox.Text;

            // This uses the same image folder path that FillItemToControls passes to SetRawText,
            // so the description is read from and written to one image location.
            TestEnvironment.DescriptionRaw = descriptionControl.GetRawText(TestEnvironment.HtmlEditorInlineImagesFolderPath.FullName, true, true);
        }

        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            var prj = AppHost.MainHost.Current.CurrentProject;
            var usr = AppHost.MainHost.Current.CurrentProject.Settings.CurrentUser;

            var uac = new TestEnvironmentUserActionsController(prj, usr);
            // Both conditions are required, so the fields unlock only when the base class reports
            // the item writable and the user has the edit-environment permission.
            var allowWrite = ControlsAreWritable(TestEnvironment) && uac.CanEditTestEnvironment(TestEnvironment);

            titleTextBox.Enabled = allowWrite;
            descriptionControl.Enabled = allowWrite;

            titleTextBox.Text = TestEnvironment.Name;
            // Images load from the folder path on disk and from a URL built from the application's
            // web server base address.
            descriptionControl.SetRawText(TestEnvironment.DescriptionRaw, TestEnvironment.HtmlEditorInlineImagesFolderPath.FullName, TestEnvironment.GetHtmlEditorInlineImagesFolderUrl(AppHost.MainHost.Current.WebServer.GetFolderGetBaseUrl()), true, true);
        }

        private void testEnvironmentEditForm_Load(object sender, EventArgs e)
        {
            WinFormsPersistanceHelper.RestoreState(this);

            // Centering runs after the state is restored, so the position it sets is the one
            // shown.
            CenterToParent();

            InitiallyFillLists();

            // The controls are filled after the lists, and UpdateUI runs last, when the controls
            // already hold the item's values.
            FillItemToControls();

            UpdateUI();
        }

        private void testEnvironmentEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whether OK or Cancel; OK takes the edits into the environment,
            // which the caller then stores.
            WinFormsPersistanceHelper.SaveState(this);
            // Cancel, Escape or the close box leave DialogResult other than OK, so the environment
            // keeps its earlier values.
            if (DialogResult == DialogResult.OK) FillControlsToItem();
        }

        private void TestEnvironmentEditForm_Shown(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer-style setup loads text, fonts and layout from the form's resources. The OK
        /// and Cancel buttons close the dialog through their DialogResult values, and the Load,
        /// Shown and FormClosing handlers are wired near the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(TestEnvironmentEditForm));
            titleTextBox = new MyTextEdit();
            label2 = new MyLabelControl();
            buttonCancel = new MySimpleButton();
            buttonOK = new MySimpleButton();
            panelControl1 = new MyPanelControl();
            xtraTabControl1 = new MyXtraTabControl();
            xtraTabPage1 = new MyXtraTabPage();
            label3 = new MyLabelControl();
            descriptionControl = new CombinedHtmlOrMarkdownEditorControl();
            xtraTabPage2 = new MyXtraTabPage();
            propertyGrid = new ExtendedPropertyGridControl();
            barManager = new BarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            buttonMenuImport = new BarButtonItem();
            buttonMenuLink = new BarButtonItem();
            ((ISupportInitialize)titleTextBox.Properties).BeginInit();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            xtraTabPage1.SuspendLayout();
            xtraTabPage2.SuspendLayout();
            ((ISupportInitialize)barManager).BeginInit();
            SuspendLayout();
            // 
            // titleTextBox
            // 
            resources.ApplyResources(titleTextBox, "titleTextBox");
            titleTextBox.Bold = false;
            titleTextBox.Name = "titleTextBox";
            titleTextBox.Properties.Appearance.Font = (Font)resources.GetObject("titleTextBox.Properties.Appearance.Font");
            titleTextBox.Properties.Appearance.Options.UseFont = true;
            titleTextBox.Properties.NullValuePrompt = resources.GetString("titleTextBox.Properties.NullValuePrompt");
            // 
            // label2
            // 
            label2.Appearance.Font = (Font)resources.GetObject("label2.Appearance.Font");
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Appearance.Font = (Font)resources.GetObject("buttonCancel.Appearance.Font");
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Appearance.Font = (Font)resources.GetObject("buttonOK.Appearance.Font");
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Name = "buttonOK";
            buttonOK.WantDrawFocusRectangle = true;
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = (Color)resources.GetObject("panelControl1.Appearance.BackColor");
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = BorderStyles.NoBorder;
            panelControl1.Controls.Add(xtraTabControl1);
            panelControl1.Controls.Add(buttonCancel);
            panelControl1.Controls.Add(buttonOK);
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(xtraTabControl1, "xtraTabControl1");
            xtraTabControl1.AppearancePage.Header.Font = (Font)resources.GetObject("xtraTabControl1.AppearancePage.Header.Font");
            xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPage1;
            xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { xtraTabPage1, xtraTabPage2 });
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(label3);
            xtraTabPage1.Controls.Add(descriptionControl);
            xtraTabPage1.Controls.Add(titleTextBox);
            xtraTabPage1.Controls.Add(label2);
            xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(xtraTabPage1, "xtraTabPage1");
            // 
            // label3
            // 
            label3.Appearance.Font = (Font)resources.GetObject("label3.Appearance.Font");
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // descriptionControl
            // 
            resources.ApplyResources(descriptionControl, "descriptionControl");
            descriptionControl.BackColor = SystemColors.ControlDark;
            descriptionControl.Name = "descriptionControl";
            // 
            // xtraTabPage2
            // 
            xtraTabPage2.Controls.Add(propertyGrid);
            xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(xtraTabPage2, "xtraTabPage2");
            // 
            // propertyGrid
            // 
            resources.ApplyResources(propertyGrid, "propertyGrid");
            propertyGrid.Appearance.Font = (Font)resources.GetObject("propertyGrid.Appearance.Font");
            propertyGrid.Appearance.Options.UseFont = true;
            propertyGrid.Name = "propertyGrid";
            propertyGrid.ShowCategories = true;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { buttonMenuImport, buttonMenuLink });
            barManager.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            // 
            // buttonMenuImport
            // 
            resources.ApplyResources(buttonMenuImport, "buttonMenuImport");
            buttonMenuImport.Id = 0;
            buttonMenuImport.Name = "buttonMenuImport";
            // 
            // buttonMenuLink
            // 
            resources.ApplyResources(buttonMenuLink, "buttonMenuLink");
            buttonMenuLink.Id = 1;
            buttonMenuLink.Name = "buttonMenuLink";
            // 
            // TestEnvironmentEditForm
            // 
            AcceptButton = buttonOK;
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            resources.ApplyResources(this, "$this");
            Controls.Add(panelControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TestEnvironmentEditForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += testEnvironmentEditForm_FormClosing;
            Load += testEnvironmentEditForm_Load;
            Shown += TestEnvironmentEditForm_Shown;
            ((ISupportInitialize)titleTextBox.Properties).EndInit();
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            xtraTabPage1.ResumeLayout(false);
            xtraTabPage1.PerformLayout();
            xtraTabPage2.ResumeLayout(false);
            ((ISupportInitialize)barManager).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
