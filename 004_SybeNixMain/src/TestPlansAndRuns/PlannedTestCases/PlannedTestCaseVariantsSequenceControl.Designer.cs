namespace SybeNix.Main.TestPlansAndRuns.PlannedTestCases
{
	partial class PlannedTestCaseVariantsSequenceControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlannedTestCaseVariantsSequenceControl));
			this.buttonMoveDown = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonMoveUp = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonSelectFlip = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonSelectNone = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.buttonSelectAll = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.variantsListView = new SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl();
			((System.ComponentModel.ISupportInitialize)(this.variantsListView)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonMoveDown
			// 
			resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
			this.buttonMoveDown.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonMoveDown.Appearance.Font")));
			this.buttonMoveDown.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonMoveDown.Appearance.GradientMode")));
			this.buttonMoveDown.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveDown.Appearance.Image")));
			this.buttonMoveDown.Appearance.Options.UseFont = true;
			this.buttonMoveDown.Name = "buttonMoveDown";
			this.buttonMoveDown.WantDrawFocusRectangle = true;
			this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
			// 
			// buttonMoveUp
			// 
			resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
			this.buttonMoveUp.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonMoveUp.Appearance.Font")));
			this.buttonMoveUp.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonMoveUp.Appearance.GradientMode")));
			this.buttonMoveUp.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveUp.Appearance.Image")));
			this.buttonMoveUp.Appearance.Options.UseFont = true;
			this.buttonMoveUp.Name = "buttonMoveUp";
			this.buttonMoveUp.WantDrawFocusRectangle = true;
			this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
			// 
			// buttonSelectFlip
			// 
			resources.ApplyResources(this.buttonSelectFlip, "buttonSelectFlip");
			this.buttonSelectFlip.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectFlip.Appearance.Font")));
			this.buttonSelectFlip.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonSelectFlip.Appearance.GradientMode")));
			this.buttonSelectFlip.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectFlip.Appearance.Image")));
			this.buttonSelectFlip.Appearance.Options.UseFont = true;
			this.buttonSelectFlip.Name = "buttonSelectFlip";
			this.buttonSelectFlip.WantDrawFocusRectangle = true;
			this.buttonSelectFlip.Click += new System.EventHandler(this.buttonSelectFlip_Click);
			// 
			// buttonSelectNone
			// 
			resources.ApplyResources(this.buttonSelectNone, "buttonSelectNone");
			this.buttonSelectNone.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectNone.Appearance.Font")));
			this.buttonSelectNone.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonSelectNone.Appearance.GradientMode")));
			this.buttonSelectNone.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectNone.Appearance.Image")));
			this.buttonSelectNone.Appearance.Options.UseFont = true;
			this.buttonSelectNone.Name = "buttonSelectNone";
			this.buttonSelectNone.WantDrawFocusRectangle = true;
			this.buttonSelectNone.Click += new System.EventHandler(this.buttonSelectNone_Click);
			// 
			// buttonSelectAll
			// 
			resources.ApplyResources(this.buttonSelectAll, "buttonSelectAll");
			this.buttonSelectAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectAll.Appearance.Font")));
			this.buttonSelectAll.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonSelectAll.Appearance.GradientMode")));
			this.buttonSelectAll.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectAll.Appearance.Image")));
			this.buttonSelectAll.Appearance.Options.UseFont = true;
			this.buttonSelectAll.Name = "buttonSelectAll";
			this.buttonSelectAll.WantDrawFocusRectangle = true;
			this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
			// 
			// variantsListView
			// 
			resources.ApplyResources(this.variantsListView, "variantsListView");
			this.variantsListView.Name = "variantsListView";
			this.variantsListView.OptionsBehavior.Editable = false;
			this.variantsListView.OptionsBehavior.ResizeNodes = false;
			this.variantsListView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.variantsListView.OptionsView.ShowButtons = false;
			this.variantsListView.OptionsView.ShowCheckBoxes = true;
			this.variantsListView.OptionsView.ShowHorzLines = false;
			this.variantsListView.OptionsView.ShowIndicator = false;
			this.variantsListView.OptionsView.ShowRoot = false;
			this.variantsListView.OptionsView.ShowVertLines = false;
			this.variantsListView.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.variantsListView_AfterCheckNode);
			this.variantsListView.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.variantsListView_FocusedNodeChanged);
			this.variantsListView.SelectionChanged += new System.EventHandler(this.variantsListView_SelectionChanged);
			// 
			// PlannedTestCaseVariantsSequenceControl
			// 
			resources.ApplyResources(this, "$this");
			this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("PlannedTestCaseVariantsSequenceControl.Appearance.BackColor")));
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PlannedTestCaseVariantsSequenceControl.Appearance.Font")));
			this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PlannedTestCaseVariantsSequenceControl.Appearance.GradientMode")));
			this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("PlannedTestCaseVariantsSequenceControl.Appearance.Image")));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.variantsListView);
			this.Controls.Add(this.buttonMoveDown);
			this.Controls.Add(this.buttonMoveUp);
			this.Controls.Add(this.buttonSelectFlip);
			this.Controls.Add(this.buttonSelectNone);
			this.Controls.Add(this.buttonSelectAll);
			this.Name = "PlannedTestCaseVariantsSequenceControl";
			this.Load += new System.EventHandler(this.plannedTestCaseVariantsSequenceControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.variantsListView)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonMoveDown;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonMoveUp;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonSelectFlip;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonSelectNone;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonSelectAll;
		private SybeNix.Main.Helper.ExtendedTree.ExtendedTreeListControl variantsListView;

	}
}
