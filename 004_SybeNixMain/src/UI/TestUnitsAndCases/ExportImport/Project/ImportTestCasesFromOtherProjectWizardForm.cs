/*
 * Copies test suits and test cases picked from another project's folder into the project currently
 * open in the host, either at the root or under a given parent test unit. The user picks a folder.
 * Moving from that page to the selection page opens the folder as a second project and fills a
 * check tree from it. The destination page adds optional name prefixes and suffixes. Finish hands
 * a snapshot of those choices to a BackgroundWorker, which clones the checked tree node by node.
 * UpdateUI sets the Next, Back and Finish buttons for each page, and the form saves and restores
 * its field values between sessions.
 */
using System.ComponentModel;
using System.IO;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Common.IO;
using Ralvenor.VoyagerLibrary.WinForms;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.Main.Code;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.App;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessObjects.UserManagement;
using System;
using System.Collections.Generic;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.ThreadPooling;
namespace SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Project
{
   public class ImportTestCasesFromOtherProjectWizardForm : ExtendedFormBase
   {
      #region Controls

      private System.ComponentModel.IContainer components;
      private DevComponents.DotNetBar.Wizard wizardControl;
      private DevComponents.DotNetBar.WizardPage wizardPage1;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.PictureBox pictureBox1;
      private DevComponents.DotNetBar.WizardPage projectSelectionWizardPage;
      private System.Windows.Forms.Button buttonBrowseForFile;
      private System.Windows.Forms.TextBox projectFolderPathTextBox;
      private System.Windows.Forms.Label label4;
      private DevComponents.DotNetBar.WizardPage testSuitSelectionWizardPage;
      private System.Windows.Forms.Label label5;
      private SybeNix.Main.UI.TestUnitsAndCases.TestUnits.TestUnitSelectTreeControl testUnitSelectControl;
      private DevComponents.DotNetBar.WizardPage destinationWizardPage;
      private System.Windows.Forms.TextBox parentTestSuitTextBox;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.Label label6;
      private DevComponents.DotNetBar.WizardPage processingWizardPage;
      private SybeNix.Main.UI.Helper.WizardProgressUserControl progressControl;
      private System.ComponentModel.BackgroundWorker importBackgroundWorker;
      private System.Windows.Forms.TextBox testCasesNameSuffixTextBox;
      private System.Windows.Forms.TextBox testCasesNamePrefixTextBox;
      private System.Windows.Forms.TextBox testSuitsNameSuffixTextBox;
      private System.Windows.Forms.TextBox testSuitsNamePrefixTextBox;
      private System.Windows.Forms.Label label11;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.Label label10;
      private System.Windows.Forms.Label label8;
      private System.Windows.Forms.Label itemSelectedCountLabel;

      #endregion

      #region Private Members

      /// <summary>
      /// Destination parent for top-level clones; null or empty means the imported items go to the
      /// root, which is also what the destination page shows.
      /// </summary>
      private TestUnit _parentTestUnit;

      /// <summary>
      /// Second project opened from the chosen folder by checkOpenProject; it stays open until
      /// checkCloseSourceProject closes it on a reload or when the form closes.
      /// </summary>
      private Runtime.Code.BusinessObjects.Projects.Project _sourceProject;

      /// <summary>
      /// Number of checked tree items, refreshed by testSuitSelectControl_NeedUpdateUI; Next on the
      /// selection page is enabled only while it is above zero.
      /// </summary>
      private decimal _selectedItemsCount;
      /// <summary>
      /// Trimmed path of the folder currently loaded into _sourceProject, so going back and forward
      /// again with the same folder does not reopen it.
      /// </summary>
      private string _lastProjectFolderPath;
      #endregion

      #region Constructor and Disposing

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportTestCasesFromOtherProjectWizardForm));
         this.wizardControl = new DevComponents.DotNetBar.Wizard();
         this.wizardPage1 = new DevComponents.DotNetBar.WizardPage();
         this.pictureBox1 = new System.Windows.Forms.PictureBox();
         this.label1 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this.projectSelectionWizardPage = new DevComponents.DotNetBar.WizardPage();
         this.buttonBrowseForFile = new System.Windows.Forms.Button();
         this.projectFolderPathTextBox = new System.Windows.Forms.TextBox();
         this.label4 = new System.Windows.Forms.Label();
         this.testSuitSelectionWizardPage = new DevComponents.DotNetBar.WizardPage();
         this.itemSelectedCountLabel = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this.testUnitSelectControl = new SybeNix.Main.UI.TestUnitsAndCases.TestUnits.TestUnitSelectTreeControl();
         this.destinationWizardPage = new DevComponents.DotNetBar.WizardPage();
         this.testCasesNameSuffixTextBox = new System.Windows.Forms.TextBox();
         this.testCasesNamePrefixTextBox = new System.Windows.Forms.TextBox();
         this.testSuitsNameSuffixTextBox = new System.Windows.Forms.TextBox();
         this.testSuitsNamePrefixTextBox = new System.Windows.Forms.TextBox();
         this.label11 = new System.Windows.Forms.Label();
         this.parentTestSuitTextBox = new System.Windows.Forms.TextBox();
         this.label9 = new System.Windows.Forms.Label();
         this.label10 = new System.Windows.Forms.Label();
         this.label7 = new System.Windows.Forms.Label();
         this.label8 = new System.Windows.Forms.Label();
         this.label6 = new System.Windows.Forms.Label();
         this.processingWizardPage = new DevComponents.DotNetBar.WizardPage();
         this.progressControl = new SybeNix.Main.UI.Helper.WizardProgressUserControl();
         this.importBackgroundWorker = new System.ComponentModel.BackgroundWorker();
         this.wizardControl.SuspendLayout();
         this.wizardPage1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
         this.projectSelectionWizardPage.SuspendLayout();
         this.testSuitSelectionWizardPage.SuspendLayout();
         this.destinationWizardPage.SuspendLayout();
         this.processingWizardPage.SuspendLayout();
         this.SuspendLayout();
         // 
         // wizardControl
         // 
         this.wizardControl.ButtonHeight = 26;
         resources.ApplyResources(this.wizardControl, "wizardControl");
         this.wizardControl.Cursor = System.Windows.Forms.Cursors.Default;
         this.wizardControl.FinishButtonTabIndex = 3;
         this.wizardControl.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
         this.wizardControl.FooterStyle.BackColorGradientAngle = 90;
         this.wizardControl.FooterStyle.BorderBottomWidth = 1;
         this.wizardControl.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
         this.wizardControl.FooterStyle.BorderLeftWidth = 1;
         this.wizardControl.FooterStyle.BorderRightWidth = 1;
         this.wizardControl.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
         this.wizardControl.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
         this.wizardControl.FooterStyle.BorderTopWidth = 1;
         this.wizardControl.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
         this.wizardControl.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
         this.wizardControl.HeaderCaptionFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
         this.wizardControl.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
         this.wizardControl.HeaderStyle.BackColorGradientAngle = 90;
         this.wizardControl.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
         this.wizardControl.HeaderStyle.BorderBottomWidth = 1;
         this.wizardControl.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
         this.wizardControl.HeaderStyle.BorderLeftWidth = 1;
         this.wizardControl.HeaderStyle.BorderRightWidth = 1;
         this.wizardControl.HeaderStyle.BorderTopWidth = 1;
         this.wizardControl.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
         this.wizardControl.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
         this.wizardControl.HelpButtonVisible = false;
         this.wizardControl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
         this.wizardControl.MinimumSize = new System.Drawing.Size(652, 473);
         this.wizardControl.Name = "wizardControl";
         this.wizardControl.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizardPage1,
            this.projectSelectionWizardPage,
            this.testSuitSelectionWizardPage,
            this.destinationWizardPage,
            this.processingWizardPage});
         this.wizardControl.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishButtonClick);
         this.wizardControl.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_CancelButtonClick);
         this.wizardControl.WizardPageChanging += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.wizardControl_WizardPageChanging);
         this.wizardControl.WizardPageChanged += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizardControl_WizardPageChanged);
         // 
         // wizardPage1
         // 
         this.wizardPage1.BackColor = System.Drawing.Color.Transparent;
         resources.ApplyResources(this.wizardPage1, "wizardPage1");
         this.wizardPage1.Controls.Add(this.pictureBox1);
         this.wizardPage1.Controls.Add(this.label1);
         this.wizardPage1.Controls.Add(this.label2);
         this.wizardPage1.Controls.Add(this.label3);
         this.wizardPage1.InteriorPage = false;
         this.wizardPage1.Name = "wizardPage1";
         this.wizardPage1.Style.BackColor = System.Drawing.Color.White;
         this.wizardPage1.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardPage1.Style.BackgroundImage")));
         this.wizardPage1.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
         // 
         // pictureBox1
         // 
         resources.ApplyResources(this.pictureBox1, "pictureBox1");
         this.pictureBox1.Name = "pictureBox1";
         this.pictureBox1.TabStop = false;
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.BackColor = System.Drawing.Color.Transparent;
         this.label1.Name = "label1";
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.BackColor = System.Drawing.Color.Transparent;
         this.label2.Name = "label2";
         // 
         // label3
         // 
         resources.ApplyResources(this.label3, "label3");
         this.label3.BackColor = System.Drawing.Color.Transparent;
         this.label3.Name = "label3";
         // 
         // projectSelectionWizardPage
         // 
         resources.ApplyResources(this.projectSelectionWizardPage, "projectSelectionWizardPage");
         this.projectSelectionWizardPage.AntiAlias = false;
         this.projectSelectionWizardPage.Controls.Add(this.buttonBrowseForFile);
         this.projectSelectionWizardPage.Controls.Add(this.projectFolderPathTextBox);
         this.projectSelectionWizardPage.Controls.Add(this.label4);
         this.projectSelectionWizardPage.Name = "projectSelectionWizardPage";
         // 
         // buttonBrowseForFile
         // 
         resources.ApplyResources(this.buttonBrowseForFile, "buttonBrowseForFile");
         this.buttonBrowseForFile.Name = "buttonBrowseForFile";
         this.buttonBrowseForFile.UseVisualStyleBackColor = true;
         this.buttonBrowseForFile.Click += new System.EventHandler(this.buttonBrowseForFile_Click);
         // 
         // projectFolderPathTextBox
         // 
         resources.ApplyResources(this.projectFolderPathTextBox, "projectFolderPathTextBox");
         this.projectFolderPathTextBox.Name = "projectFolderPathTextBox";
         this.projectFolderPathTextBox.ReadOnly = true;
         this.projectFolderPathTextBox.TextChanged += new System.EventHandler(this.projectFolderPathTextBox_TextChanged);
         // 
         // label4
         // 
         resources.ApplyResources(this.label4, "label4");
         this.label4.Name = "label4";
         // 
         // testSuitSelectionWizardPage
         // 
         resources.ApplyResources(this.testSuitSelectionWizardPage, "testSuitSelectionWizardPage");
         this.testSuitSelectionWizardPage.AntiAlias = false;
         this.testSuitSelectionWizardPage.Controls.Add(this.itemSelectedCountLabel);
         this.testSuitSelectionWizardPage.Controls.Add(this.label5);
         this.testSuitSelectionWizardPage.Controls.Add(this.testUnitSelectControl);
         this.testSuitSelectionWizardPage.Name = "testSuitSelectionWizardPage";
         // 
         // itemSelectedCountLabel
         // 
         resources.ApplyResources(this.itemSelectedCountLabel, "itemSelectedCountLabel");
         this.itemSelectedCountLabel.Name = "itemSelectedCountLabel";
         // 
         // label5
         // 
         resources.ApplyResources(this.label5, "label5");
         this.label5.Name = "label5";
         // 
         // testUnitSelectControl
         // 
         resources.ApplyResources(this.testUnitSelectControl, "testUnitSelectControl");
         this.testUnitSelectControl.Name = "testUnitSelectControl";
         this.testUnitSelectControl.SelectionChanged += new System.EventHandler(this.testUnitSelectControl_SelectionChanged);
         // 
         // destinationWizardPage
         // 
         resources.ApplyResources(this.destinationWizardPage, "destinationWizardPage");
         this.destinationWizardPage.AntiAlias = false;
         this.destinationWizardPage.Controls.Add(this.testCasesNameSuffixTextBox);
         this.destinationWizardPage.Controls.Add(this.testCasesNamePrefixTextBox);
         this.destinationWizardPage.Controls.Add(this.testSuitsNameSuffixTextBox);
         this.destinationWizardPage.Controls.Add(this.testSuitsNamePrefixTextBox);
         this.destinationWizardPage.Controls.Add(this.label11);
         this.destinationWizardPage.Controls.Add(this.parentTestSuitTextBox);
         this.destinationWizardPage.Controls.Add(this.label9);
         this.destinationWizardPage.Controls.Add(this.label10);
         this.destinationWizardPage.Controls.Add(this.label7);
         this.destinationWizardPage.Controls.Add(this.label8);
         this.destinationWizardPage.Controls.Add(this.label6);
         this.destinationWizardPage.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
         this.destinationWizardPage.Name = "destinationWizardPage";
         // 
         // testCasesNameSuffixTextBox
         // 
         resources.ApplyResources(this.testCasesNameSuffixTextBox, "testCasesNameSuffixTextBox");
         this.testCasesNameSuffixTextBox.Name = "testCasesNameSuffixTextBox";
         // 
         // testCasesNamePrefixTextBox
         // 
         resources.ApplyResources(this.testCasesNamePrefixTextBox, "testCasesNamePrefixTextBox");
         this.testCasesNamePrefixTextBox.Name = "testCasesNamePrefixTextBox";
         // 
         // testSuitsNameSuffixTextBox
         // 
         resources.ApplyResources(this.testSuitsNameSuffixTextBox, "testSuitsNameSuffixTextBox");
         this.testSuitsNameSuffixTextBox.Name = "testSuitsNameSuffixTextBox";
         // 
         // testSuitsNamePrefixTextBox
         // 
         resources.ApplyResources(this.testSuitsNamePrefixTextBox, "testSuitsNamePrefixTextBox");
         this.testSuitsNamePrefixTextBox.Name = "testSuitsNamePrefixTextBox";
         // 
         // label11
         // 
         resources.ApplyResources(this.label11, "label11");
         this.label11.Name = "label11";
         // 
         // parentTestSuitTextBox
         // 
         resources.ApplyResources(this.parentTestSuitTextBox, "parentTestSuitTextBox");
         this.parentTestSuitTextBox.Name = "parentTestSuitTextBox";
         this.parentTestSuitTextBox.ReadOnly = true;
         // 
         // label9
         // 
         resources.ApplyResources(this.label9, "label9");
         this.label9.Name = "label9";
         // 
         // label10
         // 
         resources.ApplyResources(this.label10, "label10");
         this.label10.Name = "label10";
         // 
         // label7
         // 
         resources.ApplyResources(this.label7, "label7");
         this.label7.Name = "label7";
         // 
         // label8
         // 
         resources.ApplyResources(this.label8, "label8");
         this.label8.Name = "label8";
         // 
         // label6
         // 
         resources.ApplyResources(this.label6, "label6");
         this.label6.Name = "label6";
         // 
         // processingWizardPage
         // 
         resources.ApplyResources(this.processingWizardPage, "processingWizardPage");
         this.processingWizardPage.AntiAlias = false;
         this.processingWizardPage.Controls.Add(this.progressControl);
         this.processingWizardPage.FinishButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
         this.processingWizardPage.Name = "processingWizardPage";
         this.processingWizardPage.NextButtonVisible = DevComponents.DotNetBar.eWizardButtonState.False;
         // 
         // progressControl
         // 
         this.progressControl.MaximumProgressValue = 100;
         this.progressControl.MinimumProgressValue = 0;
         resources.ApplyResources(this.progressControl, "progressControl");
         this.progressControl.Name = "progressControl";
         this.progressControl.ProgressValue = 0;
         this.progressControl.UseProgressBarMarquee = true;
         // 
         // importBackgroundWorker
         // 
         this.importBackgroundWorker.WorkerReportsProgress = true;
         this.importBackgroundWorker.WorkerSupportsCancellation = true;
         this.importBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.importBackgroundWorker_DoWork);
         this.importBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.importBackgroundWorker_ProgressChanged);
         this.importBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.importBackgroundWorker_RunWorkerCompleted);
         // 
         // ImportTestCasesFromOtherProjectWizardForm
         // 
         this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ImportTestCasesFromOtherProjectWizardForm.Appearance.Font")));
         this.Appearance.Options.UseFont = true;
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.wizardControl);
         this.MinimizeBox = false;
         this.Name = "ImportTestCasesFromOtherProjectWizardForm";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportTestCasesFromOtherProjectWizardForm_FormClosing);
         this.Load += new System.EventHandler(this.ImportTestCasesFromOtherProjectWizardForm_Load);
         this.wizardControl.ResumeLayout(false);
         this.wizardPage1.ResumeLayout(false);
         this.wizardPage1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
         this.projectSelectionWizardPage.ResumeLayout(false);
         this.projectSelectionWizardPage.PerformLayout();
         this.testSuitSelectionWizardPage.ResumeLayout(false);
         this.testSuitSelectionWizardPage.PerformLayout();
         this.destinationWizardPage.ResumeLayout(false);
         this.destinationWizardPage.PerformLayout();
         this.processingWizardPage.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      #endregion

      public ImportTestCasesFromOtherProjectWizardForm()
      {
         InitializeComponent();
         if (!DesignMode)
         {
            // The tree is not filled on its own; WizardPageChanged fills it explicitly with the
            // source project once that project is open.
            testUnitSelectControl.AutoInitialize = false;
            testUnitSelectControl.NeedUpdateUI.Add(testSuitSelectControl_NeedUpdateUI);
         }
      }

      /// <summary>
      /// Must be called before the form loads, because the Load handler calls InitiallyFillLists,
      /// which reads _parentTestUnit to show the destination. With no parent, the selection control
      /// is told that test cases need a parent test suit.
      /// </summary>
      public void Initialize(TestUnit parentTestUnit)
      {
         _parentTestUnit = parentTestUnit;
         testUnitSelectControl.MustHaveParentTestSuitForTestCase = DBObjectBase.IsNullOrEmpty(_parentTestUnit);
      }

      protected override void UpdateUI()
      {
         base.UpdateUI();

         // Each flag stays null on pages without a branch, such as the welcome page, and a null
         // flag leaves that button as it is.
         bool? txSetNextButtonEnabled = null;
         bool? txSetBackButtonEnabled = null;
         bool? txSetFinishButtonEnabled = null;
         if (wizardControl.SelectedPage == projectSelectionWizardPage)
         {
            txSetNextButtonEnabled = Runtime.Code.BusinessObjects.Projects.Project.IsValidFolderPath(projectFolderPathTextBox.Text);
            txSetFinishButtonEnabled = false;
            txSetBackButtonEnabled = false;
         }
         else if (wizardControl.SelectedPage == testSuitSelectionWizardPage)
         {
            txSetNextButtonEnabled = (_selectedItemsCount > 0);
            txSetFinishButtonEnabled = false;
            txSetBackButtonEnabled = true;
         }
         else if (wizardControl.SelectedPage == processingWizardPage)
         {
            txSetNextButtonEnabled = false;
            txSetFinishButtonEnabled = false;
            txSetBackButtonEnabled = false;
         }
         else if (wizardControl.SelectedPage == destinationWizardPage)
         {
            // The destination page is the last page with input, so only Finish is offered; Back
            // stays disabled there too.
            txSetNextButtonEnabled = false;
            txSetFinishButtonEnabled = true;
            txSetBackButtonEnabled = false;
         }

         if (txSetNextButtonEnabled.HasValue)
         {
            wizardControl.SelectedPage.NextButtonEnabled = txSetNextButtonEnabled.Value ? eWizardButtonState.True : eWizardButtonState.False;
         }
         if (txSetBackButtonEnabled.HasValue)
         {
            wizardControl.SelectedPage.BackButtonEnabled = txSetBackButtonEnabled.Value ? eWizardButtonState.True : eWizardButtonState.False;
         }
         if (txSetFinishButtonEnabled.HasValue)
         {
            wizardControl.SelectedPage.FinishButtonEnabled = txSetFinishButtonEnabled.Value ? eWizardButtonState.True : eWizardButtonState.False;
         }
      }
      #endregion

      #region Protected Methods

      protected override void InitiallyFillLists()
      {
         base.InitiallyFillLists();

         // Setting Text raises TextChanged, which calls UpdateUI, so the restored path is checked
         // right away.
         projectFolderPathTextBox.Text = PersistanceHelper.RestoreValue("ImportTestSuits.ProjectFolderPathTextBox.Text") as string;
         PersistanceHelper.RestoreState(testSuitsNamePrefixTextBox);
         PersistanceHelper.RestoreState(testSuitsNameSuffixTextBox);
         PersistanceHelper.RestoreState(testCasesNamePrefixTextBox);
         PersistanceHelper.RestoreState(testCasesNameSuffixTextBox);
         parentTestSuitTextBox.Text = (DBObjectBase.IsNullOrEmpty(_parentTestUnit) ? Resources.SR_ImportTestCasesFromOtherProjectWizardForm_InitiallyFillLists_Root : _parentTestUnit.VisualPath);
      }

      #endregion

      #region Events

      private void ImportTestCasesFromOtherProjectWizardForm_Load(object sender, EventArgs e)
      {
         if (!DesignMode)
         {
            PersistanceHelper.RestoreState(this);
            CenterToScreen();

            // InitiallyFillLists must run before UpdateUI so the restored folder path decides
            // whether Next is enabled.
            InitiallyFillLists();
            FillItemToControls();
            UpdateUI();
         }
      }

      private void ImportTestCasesFromOtherProjectWizardForm_FormClosing(object sender, FormClosingEventArgs e)
      {
         // A close started by the user while the import runs is refused; closes for other reasons
         // stop the worker first and then continue.
         if (e.CloseReason == CloseReason.UserClosing && importBackgroundWorker.IsBusy)
         {
            e.Cancel = true;
            return;
         }

         checkStopBackgroundWorker();

         // The source project is closed only after the worker has stopped, because the worker
         // reads from it.
         checkCloseSourceProject();

         PersistanceHelper.SaveState(this);
         PersistanceHelper.SaveValue("ImportTestSuits.ProjectFolderPathTextBox.Text", projectFolderPathTextBox.Text.Trim());
         PersistanceHelper.SaveState(testSuitsNamePrefixTextBox);
         PersistanceHelper.SaveState(testSuitsNameSuffixTextBox);
         PersistanceHelper.SaveState(testCasesNamePrefixTextBox);
         PersistanceHelper.SaveState(testCasesNameSuffixTextBox);
      }
      /// <summary>
      /// Asks the worker to cancel and then waits, pumping messages every 200 ms. Pumping is needed
      /// because the worker's completion is delivered through the UI thread, so IsBusy would not
      /// clear while this thread only slept.
      /// </summary>
      private void checkStopBackgroundWorker()
      {
         if (importBackgroundWorker.IsBusy)
         {
            importBackgroundWorker.CancelAsync();
            while (importBackgroundWorker.IsBusy)
            {
               System.Threading.Thread.Sleep(200);
               Application.DoEvents();
            }
         }
      }
      private void buttonBrowseForFile_Click(object sender, EventArgs e)
      {
         using (ExtendedFolderBrowserDialog dlg = new ExtendedFolderBrowserDialog())
         {
            dlg.ShowNewFolderButton = false;
            dlg.ShowEditBox = true;

            // The host's projects folder is the fallback whenever the saved folder is empty or no
            // longer exists.
            string defaultPath = Host.Current.ProjectsFolder.FullName;
            dlg.SelectedPath = PersistanceHelper.RestoreValue("LastProjectFolderPath", defaultPath) as string;
            if (String.IsNullOrEmpty(dlg.SelectedPath) || (Directory.Exists(dlg.SelectedPath) == false))
            {
               dlg.SelectedPath = defaultPath;
            }
            // OK is enabled only for a valid project folder for which PathHelper.GetRelativePath,
            // taken against the current project's base folder, returns a non-empty result.
            dlg.SelectedFolderChanged += delegate(object locSender, SelectedFolderChangedEventArgs locArgs)
            {
               locArgs.EnableOK =
                  Runtime.Code.BusinessObjects.Projects.Project.IsValidFolderPath(locArgs.FolderPath) &&
                  (!String.IsNullOrEmpty(PathHelper.GetRelativePath(locArgs.FolderPath, Host.Current.CurrentProject.BaseFolderPath.FullName)));
            };

            dlg.Description = Resources.SR_MainForm_openProjectToolStripMenuItemClick_PleaseSelectAProjectFolderToOpen;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
               DirectoryInfo info = new DirectoryInfo(dlg.SelectedPath);
               // The path text box is read-only, so this line and the restore in
               // InitiallyFillLists are the only ways the path changes; an invalid choice clears
               // it.
               projectFolderPathTextBox.Text = Runtime.Code.BusinessObjects.Projects.Project.IsValidFolderPath(info) ? info.FullName : string.Empty;

               UpdateUI();
            }
         }
      }

      /// <summary>
      /// Switches to the processing page before starting, so UpdateUI turns every button off there.
      /// </summary>
      private void wizardControl_FinishButtonClick(object sender, CancelEventArgs e)
      {
         wizardControl.SelectedPage = processingWizardPage;
         progressControl.ClearLog();
         UpdateUI();

         // Host exceptions are routed to the progress log while the import runs;
         // importBackgroundWorker_RunWorkerCompleted removes this handler again.
         Host.Current.ExceptionOccurred.Add(current_ExceptionOccured);
         coreProcess(_sourceProject, Host.Current.CurrentProject);
      }

      private void checkOpenProject()
      {
         // Reopens only when the trimmed path differs from the last loaded one, ignoring case;
         // "C:\Proj" after "c:\proj" does not reload.
         if (String.IsNullOrEmpty(_lastProjectFolderPath) || (String.Compare(projectFolderPathTextBox.Text.Trim(), _lastProjectFolderPath, StringComparison.OrdinalIgnoreCase) != 0))
         {
            checkCloseSourceProject();

            // Any earlier source project was closed just above, so only one source project is open
            // at a time.
            _sourceProject = Host.Current.ManufactureNewProject();
            _sourceProject.Initialize();
            _sourceProject.CheckOpen.Add(sourceProject_CheckOpen);
            _sourceProject.Load(new DirectoryInfo(projectFolderPathTextBox.Text));
            // If this throws, _lastProjectFolderPath keeps its old value, so the next move forward
            // tries to open the folder again.
            checkThrowSourceOK(_sourceProject, Host.Current.CurrentProject);

            // Work on the source project runs as the first user that the source project's
            // UserManager returns for UserRole.AdministratorCore.
            _sourceProject.Settings.CurrentUser = _sourceProject.UserManager.GetUsersByRole(UserRole.AdministratorCore)[0];
            _lastProjectFolderPath = projectFolderPathTextBox.Text.Trim();
         }
      }

      /// <summary>
      /// Grants every open request on the source project unconditionally.
      /// </summary>
      private static void sourceProject_CheckOpen(object sender, ProjectCheckOpenEventArgs e)
      {
         e.Success = true;
      }

      /// <summary>
      /// Throws a MessageBoxException with a warning when source and destination share a base
      /// folder, or when the source database needs an upgrade before it can be read. Paths are
      /// compared in lower case, so "D:\A" and "d:\a" count as the same folder.
      /// </summary>
      private void checkThrowSourceOK(Runtime.Code.BusinessObjects.Projects.Project sourceProject, Runtime.Code.BusinessObjects.Projects.Project destinationProject)
      {
         string txSourcePath = sourceProject.BaseFolderPath.FullName.ToLowerInvariant();
         string txDestinationPath = destinationProject.BaseFolderPath.FullName.ToLowerInvariant();
         if (txSourcePath == txDestinationPath)
         {
            throw new MessageBoxException(this, Resources.SR_ImportTestCasesFromOtherProjectWizardForm_checkThrowSourceOK_Msg1, MessageBoxIcon.Warning);
         }

         using (ProjectUpgradeConverter converter = new ProjectUpgradeConverter(sourceProject, false))
         {
            if (converter.NeedUpgradeDatabase)
            {
               throw new MessageBoxException(this, Resources.SR_ImportTestCasesFromOtherProjectWizardForm_checkThrowSourceOK_Msg2, MessageBoxIcon.Warning);
            }
         }
      }

      private void checkCloseSourceProject()
      {
         if (_sourceProject != null)
         {
            _sourceProject.Close(null, false);
            _sourceProject = null;
         }
      }

      /// <summary>
      /// All control values are read here on the UI thread and packed into AsyncInformation,
      /// because the worker thread must not touch WinForms controls.
      /// </summary>
      private void coreProcess(Runtime.Code.BusinessObjects.Projects.Project sourceProject, Runtime.Code.BusinessObjects.Projects.Project destinationProject)
      {
         progressControl.Log(string.Format(Resources.SR_ImportTestCasesFromOtherProjectWizardForm_coreProcess_ImportingFromSourceProject, sourceProject.BaseFolderPath.FullName));
         progressControl.Log(string.Format(Resources.SR_ImportTestCasesFromOtherProjectWizardForm_coreProcess_ImportingIntoDestinationProject, destinationProject.BaseFolderPath.FullName));

         AsyncInformation txInfo = new AsyncInformation
         {
            Items = testUnitSelectControl.SelectedItems,
            TestCasesNamePrefix = testCasesNamePrefixTextBox.Text.Trim(),
            TestCasesNameSuffix = testCasesNameSuffixTextBox.Text.Trim(),
            TestSuitsNamePrefix = testSuitsNamePrefixTextBox.Text.Trim(),
            TestSuitsNameSuffix = testSuitsNameSuffixTextBox.Text.Trim()
         };

         UpdateUI();
         importBackgroundWorker.RunWorkerAsync(txInfo);
         UpdateUI();
      }

      /// <summary>
      /// Snapshot of the import options passed to the worker; the prefix and suffix getters are
      /// private, so only the Adjust methods read them.
      /// </summary>
      private class AsyncInformation
      {
         public ITree<TestUnitOrCaseOrVariantHolder> Items { get; set; }
         public string TestSuitsNamePrefix { private get; set; }
         public string TestSuitsNameSuffix { private get; set; }
         public string TestCasesNamePrefix { private get; set; }
         public string TestCasesNameSuffix { private get; set; }

         public bool MustAdjustTestCaseName
         {
            get { return !string.IsNullOrEmpty(TestCasesNamePrefix) || !string.IsNullOrEmpty(TestCasesNameSuffix); }
         }

         public bool MustAdjustTestSuitName
         {
            get { return !string.IsNullOrEmpty(TestSuitsNamePrefix) || !string.IsNullOrEmpty(TestSuitsNameSuffix); }
         }
         /// <summary>
         /// Each part is trimmed before joining, so prefix "Copy of " with name "Login" gives "Copy
         /// ofLogin"; any spacing has to come from the name itself.
         /// </summary>
         public string AdjustTestSuitName(string name)
         {
            return string.Format(
               "{0}{1}{2}",
               makeAddable(TestSuitsNamePrefix).Trim(),
               makeAddable(name).Trim(),
               makeAddable(TestSuitsNameSuffix).Trim()
               );
         }
         public string AdjustTestCaseName(string name)
         {
            return string.Format(
               "{0}{1}{2}",
               makeAddable(TestCasesNamePrefix).Trim(),
               makeAddable(name).Trim(),
               makeAddable(TestCasesNameSuffix).Trim()
               );
         }
         /// <summary>
         /// Turns null into an empty string so the Trim calls in the Adjust methods never run on
         /// null.
         /// </summary>
         private static string makeAddable(string text)
         {
            if (string.IsNullOrEmpty(text))
            {
               return string.Empty;
            }
            return text;
         }
      }



      private void current_ExceptionOccured(object sender, ExceptionOccurredEventArgs args)
      {
         progressControl.StatusMessage = Resources.SR_ImportTestCasesFromOtherProjectWizardForm_currentExceptionOccured_AnExceptionHasOccured;
         progressControl.LogError(args.Exception);
         // Marking the exception Handled stops the host from routing it further once it has been
         // logged.
         args.RoutingResult = ExceptionOccurredEventArgs.HandlerRoutingResult.Handled;
      }

      private void testSuitSelectControl_NeedUpdateUI(object sender, EventArgs e)
      {
         // CheckCount drives both the Next button on the selection page and the count label.
         _selectedItemsCount = testUnitSelectControl.CheckCount;
         UpdateUI();
         itemSelectedCountLabel.Text = string.Format(Resources.SR_ImportTestCasesFromOtherProjectWizardForm_testSuitSelectControlNeedUpdateUI_ItemsSelected, _selectedItemsCount);
      }

      private void projectFolderPathTextBox_TextChanged(object sender, EventArgs e)
      {
         UpdateUI();
      }

      /// <summary>
      /// Runs only when moving forward from the folder page to the selection page. A failed open
      /// cancels the page move and then rethrows, so the exception still reaches callers while the
      /// wizard stays on the folder page.
      /// </summary>
      private void wizardControl_WizardPageChanging(object sender, WizardCancelPageChangeEventArgs e)
      {
         if (e.OldPage == projectSelectionWizardPage && e.NewPage == testSuitSelectionWizardPage)
         {
            try
            {
               checkOpenProject();

               // The old tree is cleared here because the source project may have changed;
               // WizardPageChanged fills the tree again.
               testUnitSelectControl.Clear();
            }
            catch (Exception)
            {
               e.Cancel = true;

               throw;
            }
         }
      }

      private void wizardControl_WizardPageChanged(object sender, WizardPageChangeEventArgs e)
      {
         if (e.OldPage == projectSelectionWizardPage && e.NewPage == testSuitSelectionWizardPage)
         {
            using (new WaitCursor(this, WaitCursorOption.ShowImmediate))
            {
               // Lets pending messages run, so the wait cursor shows before the slow tree load
               // starts.
               Application.DoEvents();
               System.Threading.Thread.Sleep(0);
               testUnitSelectControl.Initialize(_sourceProject);
            }
         }

         // Runs after every page change so each page gets its own button states.
         UpdateUI();
      }

      private void importBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
      {
         AsyncInformation txInfo = (AsyncInformation)e.Argument;

         // The root of the selection tree only holds the items; its direct children are the
         // top-level picks, and each is cloned under _parentTestUnit.
         foreach (INode<TestUnitOrCaseOrVariantHolder> txNode in txInfo.Items.DirectChildren.Nodes)
         {
            doFillWithTestSuitsAndTestCases(txInfo, (BackgroundWorker)sender, _parentTestUnit, txNode);
         }
         // Passing the pending cancel on lets RunWorkerCompleted report the run as cancelled
         // instead of successful.
         e.Cancel = ((BackgroundWorker)sender).CancellationPending;
      }
      /// <summary>
      /// Walks one node and its children recursively. A test unit is shallow-cloned under parent
      /// and then becomes the parent of its own children's clones. A test case is deep-cloned under
      /// parent. Cancellation is checked at each node, so a run stops between nodes and keeps
      /// whatever was already copied.
      /// </summary>
      private static void doFillWithTestSuitsAndTestCases(AsyncInformation infos, BackgroundWorker bw, TestUnit parent, INode<TestUnitOrCaseOrVariantHolder> node)
      {
         if (bw.CancellationPending)
         {
            return;
         }
         if (node.Data.TestUnit != null)
         {
            TestUnit txTestUnitFrom = node.Data.TestUnit;
            bw.ReportProgress(0, string.Format(Resources.SR_ImportTestCasesFromOtherProjectWizardForm_doFillWithTestSuitsAndTestCases_ImportingTestSuit, txTestUnitFrom.Title));

            // The new test suit is created in the current project under parent; the recursion
            // below places the children inside it.
            TestUnit txTestUnitTo = TestUnitCloneController.ShallowClone(txTestUnitFrom, Host.Current.CurrentProject, parent);

            if (infos.MustAdjustTestSuitName)
            {
               txTestUnitTo.Title = infos.AdjustTestSuitName(txTestUnitTo.Title);
               // Store runs again only when the title was changed after cloning.
               txTestUnitTo.Store();
            }

            foreach (INode<TestUnitOrCaseOrVariantHolder> txChild in node.DirectChildren.Nodes)
            {
               doFillWithTestSuitsAndTestCases(infos, bw, txTestUnitTo, txChild);
            }
         }
         else if (node.Data.TestCase != null)
         {
            // A test case can reach this point without a parent only at the top level, when no
            // destination parent test unit was given.
            if (parent == null) throw new ArgumentNullException("parent");

            Runtime.Code.BusinessObjects.TestUnitsAndCases.TestCases.TestCase txTestCaseFrom = node.Data.TestCase;
            bw.ReportProgress(0, string.Format(Resources.SR_ImportTestCasesFromOtherProjectWizardForm_doFillWithTestSuitsAndTestCases_ImportingTestCase, txTestCaseFrom.Title));

            Runtime.Code.BusinessObjects.TestUnitsAndCases.TestCases.TestCase txTestCaseTo = TestCaseCloneController.DeepClone(txTestCaseFrom, Host.Current.CurrentProject, parent);
            if (infos.MustAdjustTestCaseName)
            {
               txTestCaseTo.Title = infos.AdjustTestCaseName(txTestCaseTo.Title);
               txTestCaseTo.Store();
            }
         }
      }

      /// <summary>
      /// Progress percentages are always 0 in this form; only the message string in UserState is
      /// logged.
      /// </summary>
      private void importBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
      {

         string txMsg = e.UserState as string;
         if (txMsg != null)
         {
            progressControl.Log(txMsg);
         }
      }

      /// <summary>
      /// Order matters: cancellation, including CancelOperationException, logs a warning; other
      /// errors are logged; only a clean run shows the success box and closes with OK. In the first
      /// two cases the form stays open so the log can be read.
      /// </summary>
      private void importBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
         Host.Current.ExceptionOccurred.Remove(current_ExceptionOccured);
         if (e.Cancelled || (e.Error is CancelOperationException))
         {
            progressControl.LogWarning(Resources.SR_ImportTestCasesFromOtherProjectWizardForm_importBackgroundWorkerRunWorkerCompleted_OperationWasCancelled);
            return;
         }
         if (e.Error != null)
         {
            progressControl.LogError(e.Error);
            return;
         }

         MessageBox.Show(this,
                   Resources.SR_ImportTestCasesFromOtherProjectWizardForm_process_TestUnitsAndCasesWereImportedSuccessfully,
                   "SybeNix",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Information
                   );
         DialogResult = DialogResult.OK;
         Close();
      }

      #endregion

      /// <summary>
      /// During the import, Cancel asks for confirmation, with No as the default. Yes stops the
      /// worker but leaves the form open; No cancels the event and resets DialogResult so the form
      /// does not close. On every other page Cancel closes the form at once.
      /// </summary>
      private void wizardControl_CancelButtonClick(object sender, CancelEventArgs e)
      {
         if (wizardControl.SelectedPage == processingWizardPage)
         {
            if (XtraMessageBox.Show(this,
                                    Resources.SR_ConfirmCancelCopying,
                                    "SybeNix",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
               checkStopBackgroundWorker();
            }
            else
            {
               e.Cancel = true;
               DialogResult = DialogResult.None;
            }
         }
         else
         {
            DialogResult = DialogResult.Cancel;
            Close();
         }
         UpdateUI();
      }

      #region Private Methods



      private void testUnitSelectControl_SelectionChanged(object sender, EventArgs e)
      {
         UpdateUI();
      }



      #endregion


   }
}
