namespace SybeNix.Main.TestPlansAndRuns.TestRuns.Wizard
{
	partial class PerformTestsWizardForm
	{
		private System.ComponentModel.IContainer components;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonNext;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonPrevious;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
		private SybeNix.Main.Helper.ExtendedControl.LineUserControl lineUserControl1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private SybeNix.Main.TestPlansAndRuns.PlannedTestCases.ForWizard.PlannedTestCaseResultItemEditControl editControl;
		private System.Windows.Forms.ToolTip toolTipProvider;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonSelector;
		private System.Windows.Forms.ContextMenuStrip selectorContextMenuStrip;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl pathLabel;
		private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelBoldControl testCaseLabel;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PerformTestsWizardForm));
			this.buttonNext = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonPrevious = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.lineUserControl1 = new SybeNix.Main.Helper.ExtendedControl.LineUserControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.pathLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			this.testCaseLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelBoldControl();
			this.buttonSelector = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.selectorContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
			this.editControl = new SybeNix.Main.TestPlansAndRuns.PlannedTestCases.ForWizard.PlannedTestCaseResultItemEditControl();
			this.toolTipProvider = new System.Windows.Forms.ToolTip();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonNext
			// 
			resources.ApplyResources(this.buttonNext, "buttonNext");
			this.buttonNext.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNext.Appearance.Font")));
			this.buttonNext.Appearance.Options.UseFont = true;
			this.buttonNext.Image = ((System.Drawing.Image)(resources.GetObject("buttonNext.Image")));
			this.buttonNext.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.WantDrawFocusRectangle = true;
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// buttonPrevious
			// 
			resources.ApplyResources(this.buttonPrevious, "buttonPrevious");
			this.buttonPrevious.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonPrevious.Appearance.Font")));
			this.buttonPrevious.Appearance.Options.UseFont = true;
			this.buttonPrevious.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrevious.Image")));
			this.buttonPrevious.Name = "buttonPrevious";
			this.buttonPrevious.WantDrawFocusRectangle = true;
			this.buttonPrevious.Click += new System.EventHandler(this.buttonPrevious_Click);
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
			// lineUserControl1
			// 
			resources.ApplyResources(this.lineUserControl1, "lineUserControl1");
			this.lineUserControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl1.Appearance.Font")));
			this.lineUserControl1.Appearance.Options.UseFont = true;
			this.lineUserControl1.Name = "lineUserControl1";
			this.lineUserControl1.TabStop = false;
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Name = "panel1";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel2.Controls.Add(this.panel3);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.White;
			this.panel3.Controls.Add(this.pathLabel);
			this.panel3.Controls.Add(this.testCaseLabel);
			this.panel3.Controls.Add(this.buttonSelector);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// pathLabel
			// 
			resources.ApplyResources(this.pathLabel, "pathLabel");
			this.pathLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pathLabel.Appearance.Font")));
			this.pathLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("pathLabel.Appearance.ForeColor")));
			this.pathLabel.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.pathLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.pathLabel.Name = "pathLabel";
			// 
			// testCaseLabel
			// 
			resources.ApplyResources(this.testCaseLabel, "testCaseLabel");
			this.testCaseLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("testCaseLabel.Appearance.Font")));
			this.testCaseLabel.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.testCaseLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.testCaseLabel.Name = "testCaseLabel";
			// 
			// buttonSelector
			// 
			resources.ApplyResources(this.buttonSelector, "buttonSelector");
			this.buttonSelector.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelector.Appearance.Font")));
			this.buttonSelector.Appearance.Options.UseFont = true;
			this.buttonSelector.ContextMenuStrip = this.selectorContextMenuStrip;
			this.buttonSelector.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelector.Image")));
			this.buttonSelector.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
			this.buttonSelector.Name = "buttonSelector";
			this.buttonSelector.TabStop = false;
			this.toolTipProvider.SetToolTip(this.buttonSelector, resources.GetString("buttonSelector.ToolTip"));
			this.buttonSelector.WantDrawFocusRectangle = true;
			this.buttonSelector.Click += new System.EventHandler(this.buttonSelector_Click);
			// 
			// selectorContextMenuStrip
			// 
			this.selectorContextMenuStrip.Name = "selectorContextMenuStrip";
			resources.ApplyResources(this.selectorContextMenuStrip, "selectorContextMenuStrip");
			this.selectorContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.selectorContextMenuStrip_Opening);
			// 
			// editControl
			// 
			resources.ApplyResources(this.editControl, "editControl");
			this.editControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editControl.Appearance.Font")));
			this.editControl.Appearance.Options.UseFont = true;
			this.editControl.Name = "editControl";
			// 
			// PerformTestsWizardForm
			// 
			this.AcceptButton = this.buttonNext;
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PerformTestsWizardForm.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.editControl);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lineUserControl1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonPrevious);
			this.Controls.Add(this.buttonNext);
			this.Name = "PerformTestsWizardForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.performTestsWizardForm_FormClosing);
			this.Load += new System.EventHandler(this.performTestsWizardForm_Load);
			this.Shown += new System.EventHandler(this.performTestsWizardForm_Shown);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
