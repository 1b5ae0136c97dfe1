namespace SybeNix.Main.Requirements.WordImporting
{
	partial class ExportWordDocumentWizardForm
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
			this.targetWizardPage = new DevExpress.XtraWizard.WizardPage();
			this.targetFileLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.targetFilePathTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.buttonBrowseForFile = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.completionWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
			this.resultLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
			this.wizardControl.SuspendLayout();
			this.targetWizardPage.SuspendLayout();
			this.completionWizardPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.Controls.Add(this.targetWizardPage);
			this.wizardControl.Controls.Add(this.completionWizardPage);
			this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
			this.targetWizardPage,
			this.completionWizardPage});
			this.wizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl_NextClick);
			this.wizardControl.CustomizeCommandButtons += new DevExpress.XtraWizard.WizardCustomizeCommandButtonsEventHandler(this.wizardControl_CustomizeCommandButtons);
			// 
			// targetWizardPage
			// 
			this.targetWizardPage.Controls.Add(this.targetFileLabel);
			this.targetWizardPage.Controls.Add(this.targetFilePathTextBox);
			this.targetWizardPage.Controls.Add(this.buttonBrowseForFile);
			this.targetWizardPage.Name = "targetWizardPage";
			this.targetWizardPage.Size = new System.Drawing.Size(600, 164);
			this.targetWizardPage.Text = "Export requirements to a Word document";
			// 
			// targetFileLabel
			// 
			this.targetFileLabel.Location = new System.Drawing.Point(8, 11);
			this.targetFileLabel.Name = "targetFileLabel";
			this.targetFileLabel.Text = "Word document:";
			// 
			// targetFilePathTextBox
			// 
			this.targetFilePathTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.targetFilePathTextBox.Location = new System.Drawing.Point(140, 8);
			this.targetFilePathTextBox.Name = "targetFilePathTextBox";
			this.targetFilePathTextBox.Properties.NullValuePrompt = "Path of the Word document to write";
			this.targetFilePathTextBox.Size = new System.Drawing.Size(336, 24);
			this.targetFilePathTextBox.EditValueChanged += new System.EventHandler(this.targetFilePathTextBox_EditValueChanged);
			// 
			// buttonBrowseForFile
			// 
			this.buttonBrowseForFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonBrowseForFile.Location = new System.Drawing.Point(484, 7);
			this.buttonBrowseForFile.Name = "buttonBrowseForFile";
			this.buttonBrowseForFile.Size = new System.Drawing.Size(84, 26);
			this.buttonBrowseForFile.Text = "Browse...";
			this.buttonBrowseForFile.Click += new System.EventHandler(this.buttonBrowseForFile_Click);
			// 
			// completionWizardPage
			// 
			this.completionWizardPage.Controls.Add(this.resultLabel);
			this.completionWizardPage.Name = "completionWizardPage";
			this.completionWizardPage.Text = "Requirements exported";
			// 
			// resultLabel
			// 
			this.resultLabel.Location = new System.Drawing.Point(8, 11);
			this.resultLabel.Name = "resultLabel";
			this.resultLabel.Text = "{0} chapter(s) written to {1}.";
			// 
			// ExportWordDocumentWizardForm
			// 
			this.ClientSize = new System.Drawing.Size(600, 240);
			this.Controls.Add(this.wizardControl);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportWordDocumentWizardForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Export Word document";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportWordDocumentWizardForm_FormClosing);
			this.Load += new System.EventHandler(this.ExportWordDocumentWizardForm_Load);
			this.targetWizardPage.ResumeLayout(false);
			this.completionWizardPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
			this.wizardControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraWizard.WizardControl wizardControl;
		private DevExpress.XtraWizard.WizardPage targetWizardPage;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl targetFileLabel;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit targetFilePathTextBox;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonBrowseForFile;
		private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl resultLabel;
	}
}
