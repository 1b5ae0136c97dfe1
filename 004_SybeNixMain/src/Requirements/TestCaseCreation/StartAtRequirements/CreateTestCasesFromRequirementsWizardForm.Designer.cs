namespace SybeNix.Main.Requirements.TestCaseCreation.StartAtRequirements
{
	partial class CreateTestCasesFromRequirementsWizardForm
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
			this.sourceLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.sourceTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.destinationLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.destinationTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.buttonBrowseDestination = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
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
			this.settingsWizardPage.Controls.Add(this.sourceLabel);
			this.settingsWizardPage.Controls.Add(this.sourceTextBox);
			this.settingsWizardPage.Controls.Add(this.destinationLabel);
			this.settingsWizardPage.Controls.Add(this.destinationTextBox);
			this.settingsWizardPage.Controls.Add(this.buttonBrowseDestination);
			this.settingsWizardPage.Controls.Add(this.keepTreeStructureCheckEdit);
			this.settingsWizardPage.Name = "settingsWizardPage";
			this.settingsWizardPage.Size = new System.Drawing.Size(600, 224);
			this.settingsWizardPage.Text = "Create test cases from requirements";
			// 
			// sourceLabel
			// 
			this.sourceLabel.Location = new System.Drawing.Point(8, 11);
			this.sourceLabel.Name = "sourceLabel";
			this.sourceLabel.Text = "Requirements:";
			// 
			// sourceTextBox
			// 
			this.sourceTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.sourceTextBox.Location = new System.Drawing.Point(160, 8);
			this.sourceTextBox.Name = "sourceTextBox";
			this.sourceTextBox.Properties.ReadOnly = true;
			this.sourceTextBox.Size = new System.Drawing.Size(408, 24);
			// 
			// destinationLabel
			// 
			this.destinationLabel.Location = new System.Drawing.Point(8, 47);
			this.destinationLabel.Name = "destinationLabel";
			this.destinationLabel.Text = "Destination test unit:";
			// 
			// destinationTextBox
			// 
			this.destinationTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.destinationTextBox.Location = new System.Drawing.Point(160, 44);
			this.destinationTextBox.Name = "destinationTextBox";
			this.destinationTextBox.Properties.NullValuePrompt = "Choose the test unit that receives the test cases";
			this.destinationTextBox.Properties.ReadOnly = true;
			this.destinationTextBox.Size = new System.Drawing.Size(316, 24);
			// 
			// buttonBrowseDestination
			// 
			this.buttonBrowseDestination.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonBrowseDestination.Location = new System.Drawing.Point(484, 43);
			this.buttonBrowseDestination.Name = "buttonBrowseDestination";
			this.buttonBrowseDestination.Size = new System.Drawing.Size(84, 26);
			this.buttonBrowseDestination.Text = "Browse...";
			this.buttonBrowseDestination.Click += new System.EventHandler(this.buttonBrowseDestination_Click);
			// 
			// keepTreeStructureCheckEdit
			// 
			this.keepTreeStructureCheckEdit.Location = new System.Drawing.Point(8, 80);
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
			// CreateTestCasesFromRequirementsWizardForm
			// 
			this.ClientSize = new System.Drawing.Size(600, 300);
			this.Controls.Add(this.wizardControl);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateTestCasesFromRequirementsWizardForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Create test cases from requirements";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateTestCasesFromRequirementsWizardForm_FormClosing);
			this.Load += new System.EventHandler(this.CreateTestCasesFromRequirementsWizardForm_Load);
			this.settingsWizardPage.ResumeLayout(false);
			this.completionWizardPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
			this.wizardControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraWizard.WizardControl wizardControl;
		private DevExpress.XtraWizard.WizardPage settingsWizardPage;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl sourceLabel;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit sourceTextBox;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl destinationLabel;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit destinationTextBox;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonBrowseDestination;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit keepTreeStructureCheckEdit;
		private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl resultLabel;
	}
}
