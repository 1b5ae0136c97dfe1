using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomForm;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomTabControl;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using SybeNix.Main.BugTracker;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Helper.MultiLineEditors;
using SybeNix.Main.Permissions;
using SybeNix.Main.Attachments;
using SybeNix.Main.Attributes;
using SybeNix.Main.Reviews;

namespace SybeNix.Main.Requirements.Chapter
{
    partial class ReqChapterEditForm
    {
        /// <summary>
        ///  Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        ///  Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReqChapterEditForm));
            this.panel1 = new MyPanelControl();
            this.testCaseEditTabControl = new MyXtraTabControl();
            this.testFolderTabPage = new MyXtraTabPage();
            this.panelControl1 = new MyPanelControl();
            this.descriptionControl = new CombinedHtmlOrMarkdownEditorControl();
            this.promotedAttributesGroupBox = new MyPanelControl();
            this.lineUserControl1 = new LineUserControl();
            this.lineUserControl2 = new LineUserControl();
            this.promotedAttributesControl = new PromotedAttributesControl();
            this.titleTextBox = new MyTextEdit();
            this.attachmentsTabPage = new MyXtraTabPage();
            this.attachmentsControl = new AttachmentsControl();
            this.bugTrackerTabPage = new MyXtraTabPage();
            this.bugTrackerItemsControl = new MultipleBugTrackerItemControl();
            this.permissionsTabPage = new MyXtraTabPage();
            this.permissionsEditControl = new ObjectPermissionsControl();
            this.attributesTabPage = new MyXtraTabPage();
            this.attributesControl = new AttributesControl();
            this.reviewTabPage = new MyXtraTabPage();
            this.testCaseReviewControl = new ItemReviewControl();
            this.informationTabPage = new MyXtraTabPage();
            this.propertyGrid = new ExtendedPropertyGridControl();
            this.buttonCancel = new MySimpleButton();
            this.buttonOK = new MySimpleButton();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
            this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testCaseEditTabControl)).BeginInit();
            this.testCaseEditTabControl.SuspendLayout();
            this.testFolderTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.promotedAttributesGroupBox)).BeginInit();
            this.promotedAttributesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleTextBox.Properties)).BeginInit();
            this.attachmentsTabPage.SuspendLayout();
            this.bugTrackerTabPage.SuspendLayout();
            this.permissionsTabPage.SuspendLayout();
            this.attributesTabPage.SuspendLayout();
            this.reviewTabPage.SuspendLayout();
            this.informationTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.testCaseEditTabControl);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // testCaseEditTabControl
            // 
            resources.ApplyResources(this.testCaseEditTabControl, "testCaseEditTabControl");
            this.testCaseEditTabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("testCaseEditTabControl.AppearancePage.Header.Font")));
            this.testCaseEditTabControl.AppearancePage.Header.Options.UseFont = true;
            this.testCaseEditTabControl.Name = "testCaseEditTabControl";
            this.testCaseEditTabControl.SelectedTabPage = this.testFolderTabPage;
            this.testCaseEditTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.testFolderTabPage,
            this.attachmentsTabPage,
            this.bugTrackerTabPage,
            this.permissionsTabPage,
            this.attributesTabPage,
            this.reviewTabPage,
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
            this.panelControl1.Controls.Add(this.descriptionControl);
            this.panelControl1.Name = "panelControl1";
            // 
            // descriptionControl
            // 
            this.descriptionControl.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.descriptionControl, "descriptionControl");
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
            // bugTrackerTabPage
            // 
            this.bugTrackerTabPage.Controls.Add(this.bugTrackerItemsControl);
            this.bugTrackerTabPage.Name = "bugTrackerTabPage";
            resources.ApplyResources(this.bugTrackerTabPage, "bugTrackerTabPage");
            // 
            // bugTrackerItemsControl
            // 
            resources.ApplyResources(this.bugTrackerItemsControl, "bugTrackerItemsControl");
            this.bugTrackerItemsControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bugTrackerItemsControl.Appearance.Font")));
            this.bugTrackerItemsControl.Appearance.Options.UseFont = true;
            this.bugTrackerItemsControl.Name = "bugTrackerItemsControl";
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
            // reviewTabPage
            // 
            this.reviewTabPage.Controls.Add(this.testCaseReviewControl);
            this.reviewTabPage.Name = "reviewTabPage";
            resources.ApplyResources(this.reviewTabPage, "reviewTabPage");
            // 
            // testCaseReviewControl
            // 
            resources.ApplyResources(this.testCaseReviewControl, "testCaseReviewControl");
            this.testCaseReviewControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testCaseReviewControl.Appearance.Font")));
            this.testCaseReviewControl.Appearance.Options.UseFont = true;
            this.testCaseReviewControl.Name = "testCaseReviewControl";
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
            // ReqChapterEditForm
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
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReqChapterEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReqChapterEditForm_FormClosing);
            this.Load += new System.EventHandler(this.ReqChapterEditForm_Load);
            this.Shown += new System.EventHandler(this.ReqChapterEditForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.testCaseEditTabControl)).EndInit();
            this.testCaseEditTabControl.ResumeLayout(false);
            this.testFolderTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.promotedAttributesGroupBox)).EndInit();
            this.promotedAttributesGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.titleTextBox.Properties)).EndInit();
            this.attachmentsTabPage.ResumeLayout(false);
            this.bugTrackerTabPage.ResumeLayout(false);
            this.permissionsTabPage.ResumeLayout(false);
            this.attributesTabPage.ResumeLayout(false);
            this.reviewTabPage.ResumeLayout(false);
            this.informationTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MyPanelControl panel1;
        private MyXtraTabControl testCaseEditTabControl;
        private MyXtraTabPage testFolderTabPage;
        private MyPanelControl panelControl1;
        private CombinedHtmlOrMarkdownEditorControl descriptionControl;
        private MyPanelControl promotedAttributesGroupBox;
        private LineUserControl lineUserControl1;
        private LineUserControl lineUserControl2;
        #endregion

        private PromotedAttributesControl promotedAttributesControl;
        private MyTextEdit titleTextBox;
        private MyXtraTabPage attachmentsTabPage;
        private AttachmentsControl attachmentsControl;
        private MyXtraTabPage permissionsTabPage;
        private ObjectPermissionsControl permissionsEditControl;
        private MyXtraTabPage attributesTabPage;
        private AttributesControl attributesControl;
        private MyXtraTabPage informationTabPage;
        private ExtendedPropertyGridControl propertyGrid;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyXtraTabPage reviewTabPage;
        private ItemReviewControl testCaseReviewControl;
        private MyXtraTabPage bugTrackerTabPage;
        private MultipleBugTrackerItemControl bugTrackerItemsControl;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonMenuImport;
        private BarButtonItem buttonMenuLink;
    }
}
