namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard
{
    partial class TestRun_Standard_ReportConfigurationForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestRun_Standard_ReportConfigurationForm));
            formBottomPanel1 = new ExtendedControlsLibrary.Specialized.FormBottomPanel();
            buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            testResultsControl = new TestRun_Standard_ReportConfigurationMainControl();
            panel1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            tabControl = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            testResultsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            detailsTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            detailColumnsControl = new TestRun_Standard_ReportConfigurationColumnSelectControl();
            sortingTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            sortingControl = new TestRun_Standard_ReportConfigurationSortingControl();
            filterTabPage = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            filterControl = new TestRun_Standard_ReportConfigurationFilteringControl();
            formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panel1).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tabControl).BeginInit();
            tabControl.SuspendLayout();
            testResultsTabPage.SuspendLayout();
            detailsTabPage.SuspendLayout();
            sortingTabPage.SuspendLayout();
            filterTabPage.SuspendLayout();
            SuspendLayout();
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Controls.Add(buttonCancel);
            resources.ApplyResources(formBottomPanel1, "formBottomPanel1");
            formBottomPanel1.Name = "formBottomPanel1";
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonOK.Appearance.Font");
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOK.Name = "buttonOK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Appearance.Font = (System.Drawing.Font)resources.GetObject("buttonCancel.Appearance.Font");
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // testResultsControl
            // 
            testResultsControl.Appearance.Font = (System.Drawing.Font)resources.GetObject("testResultsControl.Appearance.Font");
            testResultsControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(testResultsControl, "testResultsControl");
            testResultsControl.Name = "testResultsControl";
            // 
            // panel1
            // 
            panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            panel1.Appearance.Options.UseBackColor = true;
            panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel1.Controls.Add(tabControl);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // tabControl
            // 
            tabControl.AppearancePage.Header.Font = (System.Drawing.Font)resources.GetObject("tabControl.AppearancePage.Header.Font");
            tabControl.AppearancePage.Header.Options.UseFont = true;
            resources.ApplyResources(tabControl, "tabControl");
            tabControl.Name = "tabControl";
            tabControl.SelectedTabPage = testResultsTabPage;
            tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { testResultsTabPage, detailsTabPage, sortingTabPage, filterTabPage });
            // 
            // testResultsTabPage
            // 
            testResultsTabPage.Controls.Add(testResultsControl);
            testResultsTabPage.Name = "testResultsTabPage";
            resources.ApplyResources(testResultsTabPage, "testResultsTabPage");
            // 
            // detailsTabPage
            // 
            detailsTabPage.Controls.Add(detailColumnsControl);
            detailsTabPage.Name = "detailsTabPage";
            resources.ApplyResources(detailsTabPage, "detailsTabPage");
            // 
            // detailColumnsControl
            // 
            detailColumnsControl.Appearance.Font = (System.Drawing.Font)resources.GetObject("detailColumnsControl.Appearance.Font");
            detailColumnsControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(detailColumnsControl, "detailColumnsControl");
            detailColumnsControl.Name = "detailColumnsControl";
            // 
            // sortingTabPage
            // 
            sortingTabPage.Controls.Add(sortingControl);
            sortingTabPage.Name = "sortingTabPage";
            resources.ApplyResources(sortingTabPage, "sortingTabPage");
            // 
            // sortingControl
            // 
            sortingControl.Appearance.Font = (System.Drawing.Font)resources.GetObject("sortingControl.Appearance.Font");
            sortingControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(sortingControl, "sortingControl");
            sortingControl.Name = "sortingControl";
            // 
            // filterTabPage
            // 
            filterTabPage.Controls.Add(filterControl);
            filterTabPage.Name = "filterTabPage";
            resources.ApplyResources(filterTabPage, "filterTabPage");
            // 
            // filterControl
            // 
            filterControl.Appearance.Font = (System.Drawing.Font)resources.GetObject("filterControl.Appearance.Font");
            filterControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(filterControl, "filterControl");
            filterControl.Name = "filterControl";
            // 
            // TestRun_Standard_ReportConfigurationForm
            // 
            AcceptButton = buttonOK;
            Appearance.Options.UseFont = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            CancelButton = buttonCancel;
            resources.ApplyResources(this, "$this");
            Controls.Add(panel1);
            Controls.Add(formBottomPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TestRun_Standard_ReportConfigurationForm";
            ShowInTaskbar = false;
            Load += TestRun_Standard_ReportConfigurationForm_Load;
            formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panel1).EndInit();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tabControl).EndInit();
            tabControl.ResumeLayout(false);
            testResultsTabPage.ResumeLayout(false);
            detailsTabPage.ResumeLayout(false);
            sortingTabPage.ResumeLayout(false);
            filterTabPage.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private ExtendedControlsLibrary.Specialized.FormBottomPanel formBottomPanel1;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private TestRun_Standard_ReportConfigurationMainControl testResultsControl;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl tabControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage testResultsTabPage;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage detailsTabPage;
        private TestRun_Standard_ReportConfigurationColumnSelectControl detailColumnsControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage sortingTabPage;
        private TestRun_Standard_ReportConfigurationSortingControl sortingControl;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage filterTabPage;
        private TestRun_Standard_ReportConfigurationFilteringControl filterControl;
    }
}
