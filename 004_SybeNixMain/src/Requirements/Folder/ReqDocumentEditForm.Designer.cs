namespace SybeNix.Main.Requirements.Folder
{
	partial class ReqDocumentEditForm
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
			this.tabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
			this.documentTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.titleTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
			this.promotedAttributesGroupBox = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
			this.promotedAttributesControl = new SybeNix.Main.Attributes.PromotedAttributesControl();
			this.descriptionPanel = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
			this.descriptionLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.descriptionControl = new SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl();
			this.attachmentsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.attachmentsControl = new SybeNix.Main.Attachments.AttachmentsControl();
			this.permissionsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.permissionsEditControl = new SybeNix.Main.Permissions.ObjectPermissionsControl();
			this.attributesTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.attributesControl = new SybeNix.Main.Attributes.AttributesControl();
			this.informationTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
			this.propertyGrid = new SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl();
			this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.tabControl.SuspendLayout();
			this.documentTabPage.SuspendLayout();
			this.descriptionPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tabControl.Location = new System.Drawing.Point(8, 8);
			this.tabControl.Name = "tabControl";
			this.tabControl.Size = new System.Drawing.Size(624, 466);
			this.tabControl.SelectedTabPage = this.documentTabPage;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.documentTabPage,
			this.attachmentsTabPage,
			this.permissionsTabPage,
			this.attributesTabPage,
			this.informationTabPage});
			// 
			// documentTabPage
			// 
			this.documentTabPage.Controls.Add(this.descriptionPanel);
			this.documentTabPage.Controls.Add(this.promotedAttributesGroupBox);
			this.documentTabPage.Controls.Add(this.titleTextBox);
			this.documentTabPage.Name = "documentTabPage";
			this.documentTabPage.Text = "Document";
			// 
			// titleTextBox
			// 
			this.titleTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.titleTextBox.Location = new System.Drawing.Point(8, 8);
			this.titleTextBox.Name = "titleTextBox";
			this.titleTextBox.Properties.NullValuePrompt = "Title of the document";
			this.titleTextBox.Size = new System.Drawing.Size(602, 24);
			this.titleTextBox.EditValueChanged += new System.EventHandler(this.titleTextBox_EditValueChanged);
			// 
			// promotedAttributesGroupBox
			// 
			this.promotedAttributesGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.promotedAttributesGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.promotedAttributesGroupBox.Controls.Add(this.promotedAttributesControl);
			this.promotedAttributesGroupBox.Location = new System.Drawing.Point(8, 40);
			this.promotedAttributesGroupBox.Name = "promotedAttributesGroupBox";
			this.promotedAttributesGroupBox.Size = new System.Drawing.Size(602, 60);
			// 
			// promotedAttributesControl
			// 
			this.promotedAttributesControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.promotedAttributesControl.Name = "promotedAttributesControl";
			// 
			// descriptionPanel
			// 
			this.descriptionPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.descriptionPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.descriptionPanel.Controls.Add(this.descriptionLabel);
			this.descriptionPanel.Controls.Add(this.descriptionControl);
			this.descriptionPanel.Location = new System.Drawing.Point(8, 106);
			this.descriptionPanel.Name = "descriptionPanel";
			this.descriptionPanel.Size = new System.Drawing.Size(602, 326);
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Text = "Description:";
			// 
			// descriptionControl
			// 
			this.descriptionControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.descriptionControl.Location = new System.Drawing.Point(0, 20);
			this.descriptionControl.Name = "descriptionControl";
			this.descriptionControl.Size = new System.Drawing.Size(602, 306);
			// 
			// attachmentsTabPage
			// 
			this.attachmentsTabPage.Controls.Add(this.attachmentsControl);
			this.attachmentsTabPage.Name = "attachmentsTabPage";
			this.attachmentsTabPage.Text = "Attachments";
			this.attachmentsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.attachmentsControl.Name = "attachmentsControl";
			// 
			// permissionsTabPage
			// 
			this.permissionsTabPage.Controls.Add(this.permissionsEditControl);
			this.permissionsTabPage.Name = "permissionsTabPage";
			this.permissionsTabPage.Text = "Permissions";
			this.permissionsEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.permissionsEditControl.Name = "permissionsEditControl";
			// 
			// attributesTabPage
			// 
			this.attributesTabPage.Controls.Add(this.attributesControl);
			this.attributesTabPage.Name = "attributesTabPage";
			this.attributesTabPage.Text = "Attributes";
			this.attributesControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.attributesControl.Name = "attributesControl";
			// 
			// informationTabPage
			// 
			this.informationTabPage.Controls.Add(this.propertyGrid);
			this.informationTabPage.Name = "informationTabPage";
			this.informationTabPage.Text = "Information";
			this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.ShowCategories = true;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(464, 482);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 26);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(552, 482);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 26);
			this.buttonCancel.Text = "Cancel";
			// 
			// ReqDocumentEditForm
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(640, 516);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReqDocumentEditForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Requirement document";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReqDocumentEditForm_FormClosing);
			this.Load += new System.EventHandler(this.ReqDocumentEditForm_Load);
			this.Shown += new System.EventHandler(this.ReqDocumentEditForm_Shown);
			this.descriptionPanel.ResumeLayout(false);
			this.documentTabPage.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl tabControl;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage documentTabPage;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit titleTextBox;
		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl promotedAttributesGroupBox;
		private SybeNix.Main.Attributes.PromotedAttributesControl promotedAttributesControl;
		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl descriptionPanel;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl descriptionLabel;
		private SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl descriptionControl;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage attachmentsTabPage;
		private SybeNix.Main.Attachments.AttachmentsControl attachmentsControl;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage permissionsTabPage;
		private SybeNix.Main.Permissions.ObjectPermissionsControl permissionsEditControl;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage attributesTabPage;
		private SybeNix.Main.Attributes.AttributesControl attributesControl;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage informationTabPage;
		private SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl propertyGrid;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
	}
}
