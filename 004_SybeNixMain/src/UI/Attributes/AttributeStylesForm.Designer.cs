namespace SybeNix.Main.UI.Attributes
{
    partial class AttributeStylesForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttributeStylesForm));
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.attributeStylesControl1 = new SybeNix.Main.Attributes.AttributeStylesControl();
            this.defaultAttributeStyleForUsersControl = new SybeNix.Main.Attributes.AttributeStyleSelectControl();
            this.label10 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.defaultAttributeStyleForPlannedTestCaseResultItemsControl = new SybeNix.Main.Attributes.AttributeStyleSelectControl();
            this.label9 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.defaultAttributeStylePlannedTestSuitControl = new SybeNix.Main.Attributes.AttributeStyleSelectControl();
            this.defaultAttributeStylePlannedTestCaseControl = new SybeNix.Main.Attributes.AttributeStyleSelectControl();
            this.defaultAttributeStyleTestSuitControl = new SybeNix.Main.Attributes.AttributeStyleSelectControl();
            this.defaultAttributeStyleTestCaseControl = new SybeNix.Main.Attributes.AttributeStyleSelectControl();
            this.defaultAttributeStyleTestPlanControl = new SybeNix.Main.Attributes.AttributeStyleSelectControl();
            this.defaultAttributeStyleTestContainerControl = new SybeNix.Main.Attributes.AttributeStyleSelectControl();
            this.defaultAttributeStyleProjectControl = new SybeNix.Main.Attributes.AttributeStyleSelectControl();
            this.label8 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label7 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label6 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label5 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label4 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.label1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.xtraTabControl1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl();
            this.xtraTabPage1 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            this.xtraTabPage2 = new ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
            this.buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            // 
            // attributeStylesControl1
            // 
            resources.ApplyResources(this.attributeStylesControl1, "attributeStylesControl1");
            this.attributeStylesControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("attributeStylesControl1.Appearance.Font")));
            this.attributeStylesControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("attributeStylesControl1.Appearance.GradientMode")));
            this.attributeStylesControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("attributeStylesControl1.Appearance.Image")));
            this.attributeStylesControl1.Appearance.Options.UseFont = true;
            this.attributeStylesControl1.Name = "attributeStylesControl1";
            this.attributeStylesControl1.AfterNew += new System.EventHandler(this.attributeStylesControl1_AfterNew);
            this.attributeStylesControl1.AfterDelete += new System.EventHandler(this.attributeStylesControl1_AfterDelete);
            this.attributeStylesControl1.AfterEdit += new System.EventHandler(this.attributeStylesControl1_AfterEdit);
            // 
            // defaultAttributeStyleForUsersControl
            // 
            resources.ApplyResources(this.defaultAttributeStyleForUsersControl, "defaultAttributeStyleForUsersControl");
            this.defaultAttributeStyleForUsersControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultAttributeStyleForUsersControl.Appearance.Font")));
            this.defaultAttributeStyleForUsersControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("defaultAttributeStyleForUsersControl.Appearance.GradientMode")));
            this.defaultAttributeStyleForUsersControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("defaultAttributeStyleForUsersControl.Appearance.Image")));
            this.defaultAttributeStyleForUsersControl.Appearance.Options.UseFont = true;
            this.defaultAttributeStyleForUsersControl.Name = "defaultAttributeStyleForUsersControl";
            this.defaultAttributeStyleForUsersControl.SelectedStyle = null;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label10.Appearance.DisabledImage")));
            this.label10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label10.Appearance.Font")));
            this.label10.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label10.Appearance.GradientMode")));
            this.label10.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label10.Appearance.HoverImage")));
            this.label10.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label10.Appearance.Image")));
            this.label10.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label10.Appearance.PressedImage")));
            this.label10.Name = "label10";
            // 
            // defaultAttributeStyleForPlannedTestCaseResultItemsControl
            // 
            resources.ApplyResources(this.defaultAttributeStyleForPlannedTestCaseResultItemsControl, "defaultAttributeStyleForPlannedTestCaseResultItemsControl");
            this.defaultAttributeStyleForPlannedTestCaseResultItemsControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultAttributeStyleForPlannedTestCaseResultItemsControl.Appearance.Font")));
            this.defaultAttributeStyleForPlannedTestCaseResultItemsControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("defaultAttributeStyleForPlannedTestCaseResultItemsControl.Appearance.GradientMode")));
            this.defaultAttributeStyleForPlannedTestCaseResultItemsControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("defaultAttributeStyleForPlannedTestCaseResultItemsControl.Appearance.Image")));
            this.defaultAttributeStyleForPlannedTestCaseResultItemsControl.Appearance.Options.UseFont = true;
            this.defaultAttributeStyleForPlannedTestCaseResultItemsControl.Name = "defaultAttributeStyleForPlannedTestCaseResultItemsControl";
            this.defaultAttributeStyleForPlannedTestCaseResultItemsControl.SelectedStyle = null;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label9.Appearance.DisabledImage")));
            this.label9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label9.Appearance.Font")));
            this.label9.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label9.Appearance.GradientMode")));
            this.label9.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label9.Appearance.HoverImage")));
            this.label9.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label9.Appearance.Image")));
            this.label9.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label9.Appearance.PressedImage")));
            this.label9.Name = "label9";
            // 
            // defaultAttributeStylePlannedTestSuitControl
            // 
            resources.ApplyResources(this.defaultAttributeStylePlannedTestSuitControl, "defaultAttributeStylePlannedTestSuitControl");
            this.defaultAttributeStylePlannedTestSuitControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultAttributeStylePlannedTestSuitControl.Appearance.Font")));
            this.defaultAttributeStylePlannedTestSuitControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("defaultAttributeStylePlannedTestSuitControl.Appearance.GradientMode")));
            this.defaultAttributeStylePlannedTestSuitControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("defaultAttributeStylePlannedTestSuitControl.Appearance.Image")));
            this.defaultAttributeStylePlannedTestSuitControl.Appearance.Options.UseFont = true;
            this.defaultAttributeStylePlannedTestSuitControl.Name = "defaultAttributeStylePlannedTestSuitControl";
            this.defaultAttributeStylePlannedTestSuitControl.SelectedStyle = null;
            this.defaultAttributeStylePlannedTestSuitControl.SelectedIndexChanged += new System.EventHandler(this.attributeStyleSelectControl_SelectedIndexChanged);
            // 
            // defaultAttributeStylePlannedTestCaseControl
            // 
            resources.ApplyResources(this.defaultAttributeStylePlannedTestCaseControl, "defaultAttributeStylePlannedTestCaseControl");
            this.defaultAttributeStylePlannedTestCaseControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultAttributeStylePlannedTestCaseControl.Appearance.Font")));
            this.defaultAttributeStylePlannedTestCaseControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("defaultAttributeStylePlannedTestCaseControl.Appearance.GradientMode")));
            this.defaultAttributeStylePlannedTestCaseControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("defaultAttributeStylePlannedTestCaseControl.Appearance.Image")));
            this.defaultAttributeStylePlannedTestCaseControl.Appearance.Options.UseFont = true;
            this.defaultAttributeStylePlannedTestCaseControl.Name = "defaultAttributeStylePlannedTestCaseControl";
            this.defaultAttributeStylePlannedTestCaseControl.SelectedStyle = null;
            this.defaultAttributeStylePlannedTestCaseControl.SelectedIndexChanged += new System.EventHandler(this.attributeStyleSelectControl_SelectedIndexChanged);
            // 
            // defaultAttributeStyleTestSuitControl
            // 
            resources.ApplyResources(this.defaultAttributeStyleTestSuitControl, "defaultAttributeStyleTestSuitControl");
            this.defaultAttributeStyleTestSuitControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultAttributeStyleTestSuitControl.Appearance.Font")));
            this.defaultAttributeStyleTestSuitControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("defaultAttributeStyleTestSuitControl.Appearance.GradientMode")));
            this.defaultAttributeStyleTestSuitControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("defaultAttributeStyleTestSuitControl.Appearance.Image")));
            this.defaultAttributeStyleTestSuitControl.Appearance.Options.UseFont = true;
            this.defaultAttributeStyleTestSuitControl.Name = "defaultAttributeStyleTestSuitControl";
            this.defaultAttributeStyleTestSuitControl.SelectedStyle = null;
            this.defaultAttributeStyleTestSuitControl.SelectedIndexChanged += new System.EventHandler(this.attributeStyleSelectControl_SelectedIndexChanged);
            // 
            // defaultAttributeStyleTestCaseControl
            // 
            resources.ApplyResources(this.defaultAttributeStyleTestCaseControl, "defaultAttributeStyleTestCaseControl");
            this.defaultAttributeStyleTestCaseControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultAttributeStyleTestCaseControl.Appearance.Font")));
            this.defaultAttributeStyleTestCaseControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("defaultAttributeStyleTestCaseControl.Appearance.GradientMode")));
            this.defaultAttributeStyleTestCaseControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("defaultAttributeStyleTestCaseControl.Appearance.Image")));
            this.defaultAttributeStyleTestCaseControl.Appearance.Options.UseFont = true;
            this.defaultAttributeStyleTestCaseControl.Name = "defaultAttributeStyleTestCaseControl";
            this.defaultAttributeStyleTestCaseControl.SelectedStyle = null;
            this.defaultAttributeStyleTestCaseControl.SelectedIndexChanged += new System.EventHandler(this.attributeStyleSelectControl_SelectedIndexChanged);
            // 
            // defaultAttributeStyleTestPlanControl
            // 
            resources.ApplyResources(this.defaultAttributeStyleTestPlanControl, "defaultAttributeStyleTestPlanControl");
            this.defaultAttributeStyleTestPlanControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultAttributeStyleTestPlanControl.Appearance.Font")));
            this.defaultAttributeStyleTestPlanControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("defaultAttributeStyleTestPlanControl.Appearance.GradientMode")));
            this.defaultAttributeStyleTestPlanControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("defaultAttributeStyleTestPlanControl.Appearance.Image")));
            this.defaultAttributeStyleTestPlanControl.Appearance.Options.UseFont = true;
            this.defaultAttributeStyleTestPlanControl.Name = "defaultAttributeStyleTestPlanControl";
            this.defaultAttributeStyleTestPlanControl.SelectedStyle = null;
            this.defaultAttributeStyleTestPlanControl.SelectedIndexChanged += new System.EventHandler(this.attributeStyleSelectControl_SelectedIndexChanged);
            // 
            // defaultAttributeStyleTestContainerControl
            // 
            resources.ApplyResources(this.defaultAttributeStyleTestContainerControl, "defaultAttributeStyleTestContainerControl");
            this.defaultAttributeStyleTestContainerControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultAttributeStyleTestContainerControl.Appearance.Font")));
            this.defaultAttributeStyleTestContainerControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("defaultAttributeStyleTestContainerControl.Appearance.GradientMode")));
            this.defaultAttributeStyleTestContainerControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("defaultAttributeStyleTestContainerControl.Appearance.Image")));
            this.defaultAttributeStyleTestContainerControl.Appearance.Options.UseFont = true;
            this.defaultAttributeStyleTestContainerControl.Name = "defaultAttributeStyleTestContainerControl";
            this.defaultAttributeStyleTestContainerControl.SelectedStyle = null;
            this.defaultAttributeStyleTestContainerControl.SelectedIndexChanged += new System.EventHandler(this.attributeStyleSelectControl_SelectedIndexChanged);
            // 
            // defaultAttributeStyleProjectControl
            // 
            resources.ApplyResources(this.defaultAttributeStyleProjectControl, "defaultAttributeStyleProjectControl");
            this.defaultAttributeStyleProjectControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("defaultAttributeStyleProjectControl.Appearance.Font")));
            this.defaultAttributeStyleProjectControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("defaultAttributeStyleProjectControl.Appearance.GradientMode")));
            this.defaultAttributeStyleProjectControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("defaultAttributeStyleProjectControl.Appearance.Image")));
            this.defaultAttributeStyleProjectControl.Appearance.Options.UseFont = true;
            this.defaultAttributeStyleProjectControl.Name = "defaultAttributeStyleProjectControl";
            this.defaultAttributeStyleProjectControl.SelectedStyle = null;
            this.defaultAttributeStyleProjectControl.SelectedIndexChanged += new System.EventHandler(this.attributeStyleSelectControl_SelectedIndexChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.DisabledImage")));
            this.label8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label8.Appearance.Font")));
            this.label8.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label8.Appearance.GradientMode")));
            this.label8.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.HoverImage")));
            this.label8.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.Image")));
            this.label8.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label8.Appearance.PressedImage")));
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label7.Appearance.DisabledImage")));
            this.label7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label7.Appearance.Font")));
            this.label7.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label7.Appearance.GradientMode")));
            this.label7.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label7.Appearance.HoverImage")));
            this.label7.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label7.Appearance.Image")));
            this.label7.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label7.Appearance.PressedImage")));
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label6.Appearance.DisabledImage")));
            this.label6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label6.Appearance.Font")));
            this.label6.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label6.Appearance.GradientMode")));
            this.label6.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label6.Appearance.HoverImage")));
            this.label6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label6.Appearance.Image")));
            this.label6.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label6.Appearance.PressedImage")));
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label5.Appearance.DisabledImage")));
            this.label5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label5.Appearance.Font")));
            this.label5.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label5.Appearance.GradientMode")));
            this.label5.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label5.Appearance.HoverImage")));
            this.label5.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label5.Appearance.Image")));
            this.label5.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label5.Appearance.PressedImage")));
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.DisabledImage")));
            this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
            this.label4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label4.Appearance.GradientMode")));
            this.label4.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.HoverImage")));
            this.label4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.Image")));
            this.label4.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label4.Appearance.PressedImage")));
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.DisabledImage")));
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            this.label3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label3.Appearance.GradientMode")));
            this.label3.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.HoverImage")));
            this.label3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.Image")));
            this.label3.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label3.Appearance.PressedImage")));
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.DisabledImage")));
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            this.label2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label2.Appearance.GradientMode")));
            this.label2.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.HoverImage")));
            this.label2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.Image")));
            this.label2.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label2.Appearance.PressedImage")));
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.DisabledImage")));
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            this.label1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label1.Appearance.GradientMode")));
            this.label1.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.HoverImage")));
            this.label1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.Image")));
            this.label1.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("label1.Appearance.PressedImage")));
            this.label1.Name = "label1";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.xtraTabControl1);
            this.panelControl1.Controls.Add(this.buttonOK);
            this.panelControl1.Name = "panelControl1";
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("xtraTabControl1.AppearancePage.Header.Font")));
            this.xtraTabControl1.AppearancePage.Header.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("xtraTabControl1.AppearancePage.Header.GradientMode")));
            this.xtraTabControl1.AppearancePage.Header.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabControl1.AppearancePage.Header.Image")));
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.Controls.Add(this.attributeStylesControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            // 
            // xtraTabPage2
            // 
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            this.xtraTabPage2.Controls.Add(this.defaultAttributeStyleForUsersControl);
            this.xtraTabPage2.Controls.Add(this.label1);
            this.xtraTabPage2.Controls.Add(this.label10);
            this.xtraTabPage2.Controls.Add(this.label2);
            this.xtraTabPage2.Controls.Add(this.defaultAttributeStyleForPlannedTestCaseResultItemsControl);
            this.xtraTabPage2.Controls.Add(this.label3);
            this.xtraTabPage2.Controls.Add(this.label9);
            this.xtraTabPage2.Controls.Add(this.label4);
            this.xtraTabPage2.Controls.Add(this.defaultAttributeStylePlannedTestSuitControl);
            this.xtraTabPage2.Controls.Add(this.label5);
            this.xtraTabPage2.Controls.Add(this.defaultAttributeStylePlannedTestCaseControl);
            this.xtraTabPage2.Controls.Add(this.label6);
            this.xtraTabPage2.Controls.Add(this.defaultAttributeStyleTestSuitControl);
            this.xtraTabPage2.Controls.Add(this.label7);
            this.xtraTabPage2.Controls.Add(this.defaultAttributeStyleTestCaseControl);
            this.xtraTabPage2.Controls.Add(this.label8);
            this.xtraTabPage2.Controls.Add(this.defaultAttributeStyleTestPlanControl);
            this.xtraTabPage2.Controls.Add(this.defaultAttributeStyleProjectControl);
            this.xtraTabPage2.Controls.Add(this.defaultAttributeStyleTestContainerControl);
            this.xtraTabPage2.Name = "xtraTabPage2";
            // 
            // AttributeStylesForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AttributeStylesForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("AttributeStylesForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("AttributeStylesForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonOK;
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AttributeStylesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.attributeStylesForm_FormClosing);
            this.Load += new System.EventHandler(this.attributeStylesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private SybeNix.Main.Attributes.AttributeStylesControl attributeStylesControl1;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label1;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label7;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label6;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label5;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label4;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label3;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label8;
        private SybeNix.Main.Attributes.AttributeStyleSelectControl defaultAttributeStylePlannedTestSuitControl;
        private SybeNix.Main.Attributes.AttributeStyleSelectControl defaultAttributeStylePlannedTestCaseControl;
        private SybeNix.Main.Attributes.AttributeStyleSelectControl defaultAttributeStyleTestSuitControl;
        private SybeNix.Main.Attributes.AttributeStyleSelectControl defaultAttributeStyleTestCaseControl;
        private SybeNix.Main.Attributes.AttributeStyleSelectControl defaultAttributeStyleTestPlanControl;
        private SybeNix.Main.Attributes.AttributeStyleSelectControl defaultAttributeStyleTestContainerControl;
        private SybeNix.Main.Attributes.AttributeStyleSelectControl defaultAttributeStyleProjectControl;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label9;
        private SybeNix.Main.Attributes.AttributeStyleSelectControl defaultAttributeStyleForPlannedTestCaseResultItemsControl;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label10;
        private SybeNix.Main.Attributes.AttributeStyleSelectControl defaultAttributeStyleForUsersControl;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabControl xtraTabControl1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage1;
        private ExtendedControlsLibrary.Skinning.CustomTabControl.MyXtraTabPage xtraTabPage2;




    }
}
