/*
 * A modal dialog for editing one requirement folder: its title, description and promoted
 * attributes, plus tabs for attachments, permissions, attributes and read-only information. On
 * Load it restores the saved window state, removes or hides tabs by permission, copies the folder
 * into the controls and then sets which controls are enabled. OK copies the controls back into the
 * folder. ReqFolder must be assigned before the form loads. The attachments, permissions and
 * attributes controls flush pending edits into the folder and call StoreIfEmpty before they add
 * anything tied to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ExtendedControlsLibrary.Skinning.CustomForm;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomTabControl;
using SybeNix.Main.Attachments;
using SybeNix.Main.Attributes;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Helper.MultiLineEditors;
using SybeNix.Main.Permissions;
using SybeNix.Runtime.Code.BusinessLogic.Permissions.ActionControllers;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.Sys;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;

namespace SybeNix.Main.Requirements.Folder
{
	public class ReqFolderEditForm : ExtendedFormBase
	{
		private IContainer components;
		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel1;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl testContainerEditTabControl;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage testFolderTabPage;
		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label3;
		private CombinedHtmlOrMarkdownEditorControl descriptionControl;
		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl promotedAttributesGroupBox;
		private LineUserControl lineUserControl1;
		private LineUserControl lineUserControl2;
		private PromotedAttributesControl promotedAttributesControl;
		private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit titleTextBox;
		
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage attachmentsTabPage;
		private AttachmentsControl attachmentsControl;

		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage permissionsTabPage;
		private ObjectPermissionsControl permissionsEditControl;


		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage attributesTabPage;
		private AttributesControl attributesControl;
		private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage informationTabPage;
		private ExtendedPropertyGridControl propertyGrid;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;

		public ReqFolderEditForm()
		{
			InitializeComponent();

			// Event wiring is skipped in the designer, where no folder exists for the handlers to
			// write to.
			if (DesignMode) return;

		    attachmentsControl.BeforeImport += attachmentsControl_BeforeImport;
            permissionsEditControl.BeforeAdd += permissionsEditControl_BeforeAdd;
			attributesControl.BeforeNew += attributesControl_BeforeNew;
        }

	    /// <summary>
	    /// Write-only from outside. The caller must set it before showing the form, because the
	    /// Load handler and every Before handler dereference it.
	    /// </summary>
	    public ReqFolder ReqFolder { private get; set; }

        /// <summary>
        /// All three Before handlers follow the same pattern. They copy the edited fields into the
        /// folder and then call StoreIfEmpty, before the child control adds a permission, imports
        /// an attachment or creates an attribute.
        /// </summary>
        private void permissionsEditControl_BeforeAdd(object sender, EventArgs e)
        {
            FillControlsToItem();
            ReqFolder.StoreIfEmpty();
        }

        private void attachmentsControl_BeforeImport(object sender, EventArgs e)
        {
            FillControlsToItem();
            ReqFolder.StoreIfEmpty();
        }

	    private void attributesControl_BeforeNew(object sender, EventArgs e)
	    {
	        FillControlsToItem();
	        ReqFolder.StoreIfEmpty();
	    }

	    public override void UpdateUI()
		{
			base.UpdateUI();
            // OK needs a writable folder and a non-blank title. For example, a title of "   "
            // trims to length 0, so OK is disabled. The child controls copy this flag, so a
            // read-only folder or a blank title also blocks adding and editing there.
            buttonOK.Enabled = ControlsAreWritable(ReqFolder) && titleTextBox.Text.Trim().Length > 0;
            attachmentsControl.AllowImport = attachmentsControl.AllowEdit =  buttonOK.Enabled;
            permissionsEditControl.AllowNew = permissionsEditControl.AllowEdit =  buttonOK.Enabled;
			attributesControl.AllowNew = attributesControl.AllowEdit = buttonOK.Enabled;
		}

		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
		    var mainHost = AppHost.MainHost.Current;
		    var currentProject = mainHost.CurrentProject;
            var uac = new PermissionUserActionsController(currentProject, currentProject.Settings.CurrentUser);
		    // The permissions tab is removed outright when the current user may not edit this
		    // folder's permissions.
		    if (!uac.CanEditPermissions(ReqFolder))
			{
				testContainerEditTabControl.TabPages.Remove(permissionsTabPage);				
			}

            if (CheckHidePermissionsTabPage(permissionsTabPage))
                permissionsEditControl.Initialize(ReqFolder);

			CheckHideAttributesTabPage(attributesTabPage);

            if (CheckHideInformationTabPage(informationTabPage))
			    BindInformationsToPropertyGrid(ReqFolder, propertyGrid);    

		}

		
		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();
			// ValidateControl runs before any field is assigned. If it throws, the title,
			// description and promoted attributes are left unchanged.
			promotedAttributesControl.ValidateControl();
			ReqFolder.Title = titleTextBox.Text.Trim();
			// The inline-images folder path must match the one passed to SetRawText in
			// FillItemToControls, so the same images are found in both directions.
			ReqFolder.DescriptionRaw = descriptionControl.GetRawText(ReqFolder.HtmlEditorInlineImagesFolderPath.FullName, true, true);
			promotedAttributesControl.Store();
		}

		protected override void FillItemToControls()
		{
			base.FillItemToControls();


			var editable = ControlsAreWritable(ReqFolder);
			// This sets OK from writability alone. UpdateUI, which runs after this during Load,
			// adds the non-empty title condition.
			titleTextBox.Enabled = buttonOK.Enabled = editable;
			titleTextBox.Text = ReqFolder.Title;
		    descriptionControl.SetRawText(ReqFolder.DescriptionRaw, ReqFolder.HtmlEditorInlineImagesFolderPath.FullName, ReqFolder.GetHtmlEditorInlineImagesFolderUrl(AppHost.MainHost.Current.WebServer.GetFolderGetBaseUrl()), true, true);
            attachmentsControl.Initialize(ReqFolder);
			attributesControl.Initialize(ReqFolder, promotedAttributesControl, true);
			// The prefix is the form's type name plus a dot, here "ReqFolderEditForm.".
			promotedAttributesControl.Initialize(promotedAttributesGroupBox, titleTextBox, panelControl1, true, ReqFolder, false, false, this.GetType().Name + ".");

		}

		private void ReqFolderEditForm_Load(object sender, EventArgs e)
		{
			// The order matters. InitiallyFillLists reads ReqFolder to decide which tabs to keep,
			// FillItemToControls then loads the values, and UpdateUI runs last so that its enabled
			// states win.
			WinFormsPersistanceHelper.RestoreState(this);
			this.CenterToParent();
			InitiallyFillLists();
			FillItemToControls();
			UpdateUI();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				FillControlsToItem();
			}
			catch (ValidationException)
			{
				// buttonOK carries DialogResult.OK. Resetting it to None keeps the dialog open
				// when validation fails, and the exception is rethrown to the caller.
				DialogResult = DialogResult.None;
				throw;
			}
		}

		private void titleTextBox_EditValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void ReqFolderEditForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saves the window state that RestoreState reapplies on the next Load.
			WinFormsPersistanceHelper.SaveState(this);
		}

	    private void ReqFolderEditForm_Shown(object sender, EventArgs e)
	    {
	        // Focus is set on Shown rather than Load, so the title box has focus once the dialog
	        // is visible.
	        titleTextBox.Focus();
	    }

	    /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        ///<summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        ///</summary>
	    private void InitializeComponent()
	    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReqFolderEditForm));
            this.panel1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.testContainerEditTabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.testFolderTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.label3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.descriptionControl = new SybeNix.Main.Helper.MultiLineEditors.CombinedHtmlOrMarkdownEditorControl();
            this.promotedAttributesGroupBox = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.lineUserControl1 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
            this.lineUserControl2 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
            this.promotedAttributesControl = new SybeNix.Main.Attributes.PromotedAttributesControl();
            this.titleTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            this.attachmentsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.attachmentsControl = new SybeNix.Main.Attachments.AttachmentsControl();
            this.permissionsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.permissionsEditControl = new SybeNix.Main.Permissions.ObjectPermissionsControl();
            this.attributesTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.attributesControl = new SybeNix.Main.Attributes.AttributesControl();
            this.informationTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.propertyGrid = new SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
            this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testContainerEditTabControl)).BeginInit();
            this.testContainerEditTabControl.SuspendLayout();
            this.testFolderTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.promotedAttributesGroupBox)).BeginInit();
            this.promotedAttributesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleTextBox.Properties)).BeginInit();
            this.attachmentsTabPage.SuspendLayout();
            this.permissionsTabPage.SuspendLayout();
            this.attributesTabPage.SuspendLayout();
            this.informationTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.testContainerEditTabControl);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // testContainerEditTabControl
            // 
            resources.ApplyResources(this.testContainerEditTabControl, "testContainerEditTabControl");
            this.testContainerEditTabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("testContainerEditTabControl.AppearancePage.Header.Font")));
            this.testContainerEditTabControl.AppearancePage.Header.Options.UseFont = true;
            this.testContainerEditTabControl.Name = "testContainerEditTabControl";
            this.testContainerEditTabControl.SelectedTabPage = this.testFolderTabPage;
            this.testContainerEditTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.testFolderTabPage,
            this.attachmentsTabPage,
            this.permissionsTabPage,
            this.attributesTabPage,
            this.informationTabPage});
            // 
            // testFolderTabPage
            // 
            this.testFolderTabPage.Controls.Add(this.panelControl1);
            this.testFolderTabPage.Controls.Add(this.promotedAttributesGroupBox);
            this.testFolderTabPage.Controls.Add(this.titleTextBox);
            this.testFolderTabPage.Name = "testFolderTabPage";
            resources.ApplyResources(this.testFolderTabPage, "testFolderTabPage");
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.label3);
            this.panelControl1.Controls.Add(this.descriptionControl);
            this.panelControl1.Name = "panelControl1";
            // 
            // label3
            // 
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // descriptionControl
            // 
            resources.ApplyResources(this.descriptionControl, "descriptionControl");
            this.descriptionControl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.descriptionControl.Name = "descriptionControl";
            // 
            // promotedAttributesGroupBox
            // 
            resources.ApplyResources(this.promotedAttributesGroupBox, "promotedAttributesGroupBox");
            this.promotedAttributesGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.promotedAttributesGroupBox.Controls.Add(this.lineUserControl1);
            this.promotedAttributesGroupBox.Controls.Add(this.lineUserControl2);
            this.promotedAttributesGroupBox.Controls.Add(this.promotedAttributesControl);
            this.promotedAttributesGroupBox.Name = "promotedAttributesGroupBox";
            // 
            // lineUserControl1
            // 
            this.lineUserControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl1.Appearance.Font")));
            this.lineUserControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lineUserControl1, "lineUserControl1");
            this.lineUserControl1.Name = "lineUserControl1";
            this.lineUserControl1.TabStop = false;
            // 
            // lineUserControl2
            // 
            this.lineUserControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl2.Appearance.Font")));
            this.lineUserControl2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lineUserControl2, "lineUserControl2");
            this.lineUserControl2.Name = "lineUserControl2";
            this.lineUserControl2.TabStop = false;
            // 
            // promotedAttributesControl
            // 
            resources.ApplyResources(this.promotedAttributesControl, "promotedAttributesControl");
            this.promotedAttributesControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("promotedAttributesControl.Appearance.Font")));
            this.promotedAttributesControl.Appearance.Options.UseFont = true;
            this.promotedAttributesControl.Name = "promotedAttributesControl";
            // 
            // titleTextBox
            // 
            resources.ApplyResources(this.titleTextBox, "titleTextBox");
            this.titleTextBox.Bold = false;
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("titleTextBox.Properties.Appearance.Font")));
            this.titleTextBox.Properties.Appearance.Options.UseFont = true;
            this.titleTextBox.Properties.NullValuePrompt = resources.GetString("titleTextBox.Properties.NullValuePrompt");
            this.titleTextBox.EditValueChanged += new System.EventHandler(this.titleTextBox_EditValueChanged);
            // 
            // attachmentsTabPage
            // 
            this.attachmentsTabPage.Controls.Add(this.attachmentsControl);
            this.attachmentsTabPage.Name = "attachmentsTabPage";
            resources.ApplyResources(this.attachmentsTabPage, "attachmentsTabPage");
            // 
            // attachmentsControl
            // 
            this.attachmentsControl.AllowEdit = false;
            this.attachmentsControl.AllowImport = true;
            resources.ApplyResources(this.attachmentsControl, "attachmentsControl");
            this.attachmentsControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attachmentsControl.Appearance.Font")));
            this.attachmentsControl.Appearance.Options.UseFont = true;
            this.attachmentsControl.Name = "attachmentsControl";
            // 
            // permissionsTabPage
            // 
            this.permissionsTabPage.Controls.Add(this.permissionsEditControl);
            this.permissionsTabPage.Name = "permissionsTabPage";
            resources.ApplyResources(this.permissionsTabPage, "permissionsTabPage");
            // 
            // permissionsEditControl
            // 
            this.permissionsEditControl.AllowEdit = false;
            this.permissionsEditControl.AllowNew = false;
            resources.ApplyResources(this.permissionsEditControl, "permissionsEditControl");
            this.permissionsEditControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("permissionsEditControl.Appearance.Font")));
            this.permissionsEditControl.Appearance.Options.UseFont = true;
            this.permissionsEditControl.Name = "permissionsEditControl";
            // 
            // attributesTabPage
            // 
            this.attributesTabPage.Controls.Add(this.attributesControl);
            this.attributesTabPage.Name = "attributesTabPage";
            resources.ApplyResources(this.attributesTabPage, "attributesTabPage");
            // 
            // attributesControl
            // 
            this.attributesControl.AllowEdit = true;
            this.attributesControl.AllowNew = true;
            resources.ApplyResources(this.attributesControl, "attributesControl");
            this.attributesControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attributesControl.Appearance.Font")));
            this.attributesControl.Appearance.Options.UseFont = true;
            this.attributesControl.Name = "attributesControl";
            // 
            // informationTabPage
            // 
            this.informationTabPage.Controls.Add(this.propertyGrid);
            this.informationTabPage.Name = "informationTabPage";
            resources.ApplyResources(this.informationTabPage, "informationTabPage");
            // 
            // propertyGrid
            // 
            resources.ApplyResources(this.propertyGrid, "propertyGrid");
            this.propertyGrid.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("propertyGrid.Appearance.Font")));
            this.propertyGrid.Appearance.Options.UseFont = true;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.ShowCategories = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonMenuImport,
            this.buttonMenuLink});
            this.barManager.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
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
            // ReqFolderEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReqFolderEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReqFolderEditForm_FormClosing);
            this.Load += new System.EventHandler(this.ReqFolderEditForm_Load);
            this.Shown += new System.EventHandler(this.ReqFolderEditForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.testContainerEditTabControl)).EndInit();
            this.testContainerEditTabControl.ResumeLayout(false);
            this.testFolderTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.promotedAttributesGroupBox)).EndInit();
            this.promotedAttributesGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.titleTextBox.Properties)).EndInit();
            this.attachmentsTabPage.ResumeLayout(false);
            this.permissionsTabPage.ResumeLayout(false);
            this.attributesTabPage.ResumeLayout(false);
            this.informationTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

	    }
		#endregion

	    /// <summary>
	    /// The bar manager is created with the components container, so the Dispose override
	    /// releases it along with the other components.
	    /// </summary>
	    private BarManager barManager;
	    private BarDockControl barDockControlTop;
	    private BarDockControl barDockControlBottom;
	    private BarDockControl barDockControlLeft;
	    private BarDockControl barDockControlRight;
	    private BarButtonItem buttonMenuImport;
	    private BarButtonItem buttonMenuLink;
    }
}
