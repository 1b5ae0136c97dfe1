namespace SybeNix.Main.TestPlansAndRuns.PlannedTestCases.ForWizard
{
    partial class PlannedTestCaseResultItemEditControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlannedTestCaseResultItemEditControl));
            this.plannedTestCaseResultItemSplitContainer = new ExtendedControlsLibrary.Skinning.CustomSplitContainer.MySimpleSplitContainerControl();
            this.mainTabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.testCaseTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.promotedAttributesTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.promotedAttributesControl = new SybeNix.Main.Attributes.PromotedAttributesControl();
            this.attachmentsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.attachmentsControl = new SybeNix.Main.Attachments.AttachmentsControl();
            this.bugTrackerTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.bugTrackerItemsControl = new SybeNix.Main.BugTracker.MultipleBugTrackerItemControl();
            this.informationTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.propertyGrid = new SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl();
            this.testCaseHtmlControl = new SybeNix.Main.Helper.ExtendedWebBrowser.ExtendedWebBrowserUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.plannedTestCaseResultItemSplitContainer)).BeginInit();
            this.plannedTestCaseResultItemSplitContainer.Panel1.SuspendLayout();
            this.plannedTestCaseResultItemSplitContainer.Panel2.SuspendLayout();
            this.plannedTestCaseResultItemSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).BeginInit();
            this.mainTabControl.SuspendLayout();
            this.promotedAttributesTabPage.SuspendLayout();
            this.attachmentsTabPage.SuspendLayout();
            this.bugTrackerTabPage.SuspendLayout();
            this.informationTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // plannedTestCaseResultItemSplitContainer
            // 
            this.plannedTestCaseResultItemSplitContainer.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            resources.ApplyResources(this.plannedTestCaseResultItemSplitContainer, "plannedTestCaseResultItemSplitContainer");
            this.plannedTestCaseResultItemSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.plannedTestCaseResultItemSplitContainer.Name = "plannedTestCaseResultItemSplitContainer";
            // 
            // plannedTestCaseResultItemSplitContainer.Panel1
            // 
            this.plannedTestCaseResultItemSplitContainer.Panel1.Controls.Add(this.mainTabControl);
            resources.ApplyResources(this.plannedTestCaseResultItemSplitContainer.Panel1, "plannedTestCaseResultItemSplitContainer.Panel1");
            // 
            // plannedTestCaseResultItemSplitContainer.Panel2
            // 
            this.plannedTestCaseResultItemSplitContainer.Panel2.Controls.Add(this.testCaseHtmlControl);
            resources.ApplyResources(this.plannedTestCaseResultItemSplitContainer.Panel2, "plannedTestCaseResultItemSplitContainer.Panel2");
            this.plannedTestCaseResultItemSplitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.plannedTestCaseResultItemSplitContainer_SplitterMoved);
            // 
            // mainTabControl
            // 
            this.mainTabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("mainTabControl.AppearancePage.Header.Font")));
            this.mainTabControl.AppearancePage.Header.Options.UseFont = true;
            resources.ApplyResources(this.mainTabControl, "mainTabControl");
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedTabPage = this.testCaseTabPage;
            this.mainTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.testCaseTabPage,
            this.promotedAttributesTabPage,
            this.attachmentsTabPage,
            this.bugTrackerTabPage,
            this.informationTabPage});
            // 
            // testCaseTabPage
            // 
            this.testCaseTabPage.Name = "testCaseTabPage";
            resources.ApplyResources(this.testCaseTabPage, "testCaseTabPage");
            // 
            // promotedAttributesTabPage
            // 
            this.promotedAttributesTabPage.Controls.Add(this.promotedAttributesControl);
            this.promotedAttributesTabPage.Name = "promotedAttributesTabPage";
            resources.ApplyResources(this.promotedAttributesTabPage, "promotedAttributesTabPage");
            // 
            // promotedAttributesControl
            // 
            this.promotedAttributesControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("promotedAttributesControl.Appearance.Font")));
            this.promotedAttributesControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.promotedAttributesControl, "promotedAttributesControl");
            this.promotedAttributesControl.ItemToEdit = null;
            this.promotedAttributesControl.Name = "promotedAttributesControl";
            this.promotedAttributesControl.Hidden += new System.EventHandler(this.promotedAttributesControl_Hidden);
            // 
            // attachmentsTabPage
            // 
            this.attachmentsTabPage.Controls.Add(this.attachmentsControl);
            this.attachmentsTabPage.Name = "attachmentsTabPage";
            resources.ApplyResources(this.attachmentsTabPage, "attachmentsTabPage");
            // 
            // attachmentsControl
            // 
            this.attachmentsControl.AllowEdit = true;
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
            // testCaseHtmlControl
            // 
            this.testCaseHtmlControl.AllowPrint = false;
            this.testCaseHtmlControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testCaseHtmlControl.Appearance.Font")));
            this.testCaseHtmlControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.testCaseHtmlControl, "testCaseHtmlControl");
            this.testCaseHtmlControl.Name = "testCaseHtmlControl";
            // 
            // PlannedTestCaseResultItemEditControl
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PlannedTestCaseResultItemEditControl.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.plannedTestCaseResultItemSplitContainer);
            this.Name = "PlannedTestCaseResultItemEditControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.plannedTestCaseResultItemEditControl_Load);
            this.plannedTestCaseResultItemSplitContainer.Panel1.ResumeLayout(false);
            this.plannedTestCaseResultItemSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.plannedTestCaseResultItemSplitContainer)).EndInit();
            this.plannedTestCaseResultItemSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).EndInit();
            this.mainTabControl.ResumeLayout(false);
            this.promotedAttributesTabPage.ResumeLayout(false);
            this.attachmentsTabPage.ResumeLayout(false);
            this.bugTrackerTabPage.ResumeLayout(false);
            this.informationTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private SybeNix.Main.Helper.ExtendedWebBrowser.ExtendedWebBrowserUserControl testCaseHtmlControl;
        private SybeNix.Main.Attachments.AttachmentsControl attachmentsControl;
        private ExtendedControlsLibrary.Skinning.CustomSplitContainer.MySimpleSplitContainerControl plannedTestCaseResultItemSplitContainer;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl mainTabControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage testCaseTabPage;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage attachmentsTabPage;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage informationTabPage;
        private SybeNix.Main.Helper.ExtendedControl.ExtendedPropertyGridControl propertyGrid;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage bugTrackerTabPage;
        private SybeNix.Main.BugTracker.MultipleBugTrackerItemControl bugTrackerItemsControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage promotedAttributesTabPage;
        private SybeNix.Main.Attributes.PromotedAttributesControl promotedAttributesControl;
    }
}
