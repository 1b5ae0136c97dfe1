namespace SybeNix.Main.Requirements.TestCaseCreation.StartAtTestUnit
{
	partial class CreateTestCasesAtTestUnitFromRequirementsWizardForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.wizardControl = new DevExpress.XtraWizard.WizardControl();
			this.settingsWizardPage = new DevExpress.XtraWizard.WizardPage();
			this.destinationLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.destinationTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.reqChapterSelectControl = new SybeNix.Main.Requirements.TestCaseCreation.RequirementChapterSelectTreeControl();
			this.keepTreeStructureCheckEdit = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.completionWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
			this.resultLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
			this.wizardControl.SuspendLayout();
			this.settingsWizardPage.SuspendLayout();
			this.completionWizardPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.Controls.Add(this.settingsWizardPage);
			this.wizardControl.Controls.Add(this.completionWizardPage);
			this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
			this.settingsWizardPage,
			this.completionWizardPage});
			this.wizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_NextClick);
			this.wizardControl.CustomizeCommandButtons += new DevExpress.XtraWizard.WizardCustomizeCommandButtonsEventHandler(this.wizardControl_CustomizeCommandButtons);
			// 
			// settingsWizardPage
			// 
			this.settingsWizardPage.Controls.Add(this.destinationLabel);
			this.settingsWizardPage.Controls.Add(this.destinationTextBox);
			this.settingsWizardPage.Controls.Add(this.reqChapterSelectControl);
			this.settingsWizardPage.Controls.Add(this.keepTreeStructureCheckEdit);
			this.settingsWizardPage.Name = "settingsWizardPage";
			this.settingsWizardPage.Size = new System.Drawing.Size(600, 384);
			this.settingsWizardPage.Text = "Create test cases from requirement chapters";
			// 
			// destinationLabel
			// 
			this.destinationLabel.Location = new System.Drawing.Point(8, 11);
			this.destinationLabel.Name = "destinationLabel";
			this.destinationLabel.Text = "Destination test unit:";
			// 
			// destinationTextBox
			// 
			this.destinationTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.destinationTextBox.Location = new System.Drawing.Point(160, 8);
			this.destinationTextBox.Name = "destinationTextBox";
			this.destinationTextBox.Properties.ReadOnly = true;
			this.destinationTextBox.Size = new System.Drawing.Size(408, 24);
			// 
			// reqChapterSelectControl
			// 
			this.reqChapterSelectControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.reqChapterSelectControl.AutoInitialize = true;
			this.reqChapterSelectControl.Location = new System.Drawing.Point(8, 40);
			this.reqChapterSelectControl.Name = "reqChapterSelectControl";
			this.reqChapterSelectControl.Size = new System.Drawing.Size(560, 300);
			this.reqChapterSelectControl.SelectionChanged += new System.EventHandler(this.reqChapterSelectControl_SelectionChanged);
			// 
			// keepTreeStructureCheckEdit
			// 
			this.keepTreeStructureCheckEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.keepTreeStructureCheckEdit.Location = new System.Drawing.Point(8, 348);
			this.keepTreeStructureCheckEdit.Name = "keepTreeStructureCheckEdit";
			this.keepTreeStructureCheckEdit.Size = new System.Drawing.Size(560, 20);
			this.keepTreeStructureCheckEdit.Text = "Keep the chapter structure (a test unit for each chapter with sub chapters)";
			// 
			// completionWizardPage
			// 
			this.completionWizardPage.Controls.Add(this.resultLabel);
			this.completionWizardPage.Name = "completionWizardPage";
			this.completionWizardPage.Text = "Test cases created";
			// 
			// resultLabel
			// 
			this.resultLabel.Location = new System.Drawing.Point(8, 11);
			this.resultLabel.Name = "resultLabel";
			this.resultLabel.Text = "{0} test case(s) created. {1} chapter(s) left out because they are not reviewed.";
			// 
			// CreateTestCasesAtTestUnitFromRequirementsWizardForm
			// 
			this.ClientSize = new System.Drawing.Size(600, 460);
			this.Controls.Add(this.wizardControl);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateTestCasesAtTestUnitFromRequirementsWizardForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Create test cases from requirements";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateTestCasesAtTestUnitFromRequirementsWizardForm_FormClosing);
			this.Load += new System.EventHandler(this.CreateTestCasesAtTestUnitFromRequirementsWizardForm_Load);
			this.settingsWizardPage.ResumeLayout(false);
			this.completionWizardPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
			this.wizardControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraWizard.WizardControl wizardControl;
		private DevExpress.XtraWizard.WizardPage settingsWizardPage;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl destinationLabel;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit destinationTextBox;
		private SybeNix.Main.Requirements.TestCaseCreation.RequirementChapterSelectTreeControl reqChapterSelectControl;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit keepTreeStructureCheckEdit;
		private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl resultLabel;
	}
}
