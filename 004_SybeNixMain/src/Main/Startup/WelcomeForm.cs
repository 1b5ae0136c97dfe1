/*
 * Welcome dialog offering four startup choices. The caller passes three callbacks through
 * Initialize before showing it. The create, open and example-project buttons each invoke one
 * callback with this form as owner. A true result closes the dialog with DialogResult.OK, while
 * false leaves it open. The manual button only opens the PDF manual and never closes the form.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomForm;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace SybeNix.Main.Main.Startup
{
	public class WelcomeForm : Helper.Base.ExtendedFormBase
	{
		private HighLevelMethod _createProject;
		private HighLevelMethod _loadProject;
		private HighLevelMethod _loadStandardProject;
		/// <summary>
		/// Returns true when the action succeeded and the welcome dialog should close; receives
		/// this form as its owner window.
		/// </summary>
		public delegate bool HighLevelMethod(IWin32Window owner);

		private IContainer components;
		private MyPanelControl panelControl2;
		private MyLabelControl labelControl2;
		private MyLargeLabelBoldControl labelControl1;
		private MySimpleButton buttonOpenStandardExampleProject;
		private MySimpleButton buttonOpenExistingProject;
		private MySimpleButton buttonReadOnlineManual;
		private MySimpleButton buttonCreateNewProject;

		public WelcomeForm()
		{
			InitializeComponent();
			BackgroundImageLayout = ImageLayout.None;
		}

		private void buttonOpenStandardExampleProject_Click(object sender, EventArgs e)
		{
			// A false result keeps the dialog open so another choice can be made.
			if (_loadStandardProject(this))
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void buttonOpenExistingProject_Click(object sender, EventArgs e)
		{
			if (_loadProject(this))
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void buttonCreateNewProject_Click(object sender, EventArgs e)
		{
			if (_createProject(this))
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void buttonReadOnlineManual_Click(object sender, EventArgs e)
		{
			AppHost.MainHost.Current.ShowPdfManual();
		}

		/// <summary>
		/// Must run before any of the three project buttons is clicked, since their handlers call
		/// these delegates without a null check.
		/// </summary>
		public void Initialize(HighLevelMethod loadProject, HighLevelMethod createProject, HighLevelMethod loadStandardProject)
		{
			_loadProject = loadProject;
			_createProject = createProject;
			_loadStandardProject = loadStandardProject;
		}

		private void WelcomeForm_Load(object sender, EventArgs e)
		{
			// Centering happens on load, so the form is placed relative to its parent once shown.
			CenterToParent();
			InitiallyFillLists();
			FillItemToControls();
			UpdateUI();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(WelcomeForm));
			panelControl2 = new MyPanelControl();
			labelControl2 = new MyLabelControl();
			labelControl1 = new MyLargeLabelBoldControl();
			buttonOpenStandardExampleProject = new MySimpleButton();
			buttonReadOnlineManual = new MySimpleButton();
			buttonCreateNewProject = new MySimpleButton();
			buttonOpenExistingProject = new MySimpleButton();
			((ISupportInitialize)panelControl2).BeginInit();
			panelControl2.SuspendLayout();
			SuspendLayout();
			// 
			// panelControl2
			// 
			resources.ApplyResources(panelControl2, "panelControl2");
			panelControl2.Appearance.BackColor = (Color)resources.GetObject("panelControl2.Appearance.BackColor");
			panelControl2.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("panelControl2.Appearance.GradientMode");
			panelControl2.Appearance.Image = (Image)resources.GetObject("panelControl2.Appearance.Image");
			panelControl2.Appearance.Options.UseBackColor = true;
			panelControl2.BorderStyle = BorderStyles.NoBorder;
			panelControl2.Controls.Add(labelControl2);
			panelControl2.Controls.Add(labelControl1);
			panelControl2.Controls.Add(buttonOpenStandardExampleProject);
			panelControl2.Controls.Add(buttonReadOnlineManual);
			panelControl2.Controls.Add(buttonCreateNewProject);
			panelControl2.Controls.Add(buttonOpenExistingProject);
			panelControl2.Name = "panelControl2";
			// 
			// labelControl2
			// 
			resources.ApplyResources(labelControl2, "labelControl2");
			labelControl2.Appearance.Font = (Font)resources.GetObject("labelControl2.Appearance.Font");
			labelControl2.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("labelControl2.Appearance.GradientMode");
			labelControl2.Appearance.Image = (Image)resources.GetObject("labelControl2.Appearance.Image");
			labelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			labelControl2.Name = "labelControl2";
			// 
			// labelControl1
			// 
			resources.ApplyResources(labelControl1, "labelControl1");
			labelControl1.Appearance.Font = (Font)resources.GetObject("labelControl1.Appearance.Font");
			labelControl1.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("labelControl1.Appearance.GradientMode");
			labelControl1.Appearance.Image = (Image)resources.GetObject("labelControl1.Appearance.Image");
			labelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			labelControl1.Name = "labelControl1";
			// 
			// buttonOpenStandardExampleProject
			// 
			resources.ApplyResources(buttonOpenStandardExampleProject, "buttonOpenStandardExampleProject");
			buttonOpenStandardExampleProject.Appearance.Font = (Font)resources.GetObject("buttonOpenStandardExampleProject.Appearance.Font");
			buttonOpenStandardExampleProject.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("buttonOpenStandardExampleProject.Appearance.GradientMode");
			buttonOpenStandardExampleProject.Appearance.Image = (Image)resources.GetObject("buttonOpenStandardExampleProject.Appearance.Image");
			buttonOpenStandardExampleProject.Appearance.Options.UseFont = true;
			buttonOpenStandardExampleProject.Appearance.Options.UseTextOptions = true;
			buttonOpenStandardExampleProject.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
			buttonOpenStandardExampleProject.Name = "buttonOpenStandardExampleProject";
			buttonOpenStandardExampleProject.WantDrawFocusRectangle = true;
			buttonOpenStandardExampleProject.Click += buttonOpenStandardExampleProject_Click;
			// 
			// buttonReadOnlineManual
			// 
			resources.ApplyResources(buttonReadOnlineManual, "buttonReadOnlineManual");
			buttonReadOnlineManual.Appearance.Font = (Font)resources.GetObject("buttonReadOnlineManual.Appearance.Font");
			buttonReadOnlineManual.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("buttonReadOnlineManual.Appearance.GradientMode");
			buttonReadOnlineManual.Appearance.Image = (Image)resources.GetObject("buttonReadOnlineManual.Appearance.Image");
			buttonReadOnlineManual.Appearance.Options.UseFont = true;
			buttonReadOnlineManual.Appearance.Options.UseTextOptions = true;
			buttonReadOnlineManual.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
			buttonReadOnlineManual.Name = "buttonReadOnlineManual";
			buttonReadOnlineManual.WantDrawFocusRectangle = true;
			buttonReadOnlineManual.Click += buttonReadOnlineManual_Click;
			// 
			// buttonCreateNewProject
			// 
			resources.ApplyResources(buttonCreateNewProject, "buttonCreateNewProject");
			buttonCreateNewProject.Appearance.Font = (Font)resources.GetObject("buttonCreateNewProject.Appearance.Font");
			buttonCreateNewProject.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("buttonCreateNewProject.Appearance.GradientMode");
			buttonCreateNewProject.Appearance.Image = (Image)resources.GetObject("buttonCreateNewProject.Appearance.Image");
			buttonCreateNewProject.Appearance.Options.UseFont = true;
			buttonCreateNewProject.Appearance.Options.UseTextOptions = true;
			buttonCreateNewProject.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
			buttonCreateNewProject.Name = "buttonCreateNewProject";
			buttonCreateNewProject.WantDrawFocusRectangle = true;
			buttonCreateNewProject.Click += buttonCreateNewProject_Click;
			// 
			// buttonOpenExistingProject
			// 
			resources.ApplyResources(buttonOpenExistingProject, "buttonOpenExistingProject");
			buttonOpenExistingProject.Appearance.Font = (Font)resources.GetObject("buttonOpenExistingProject.Appearance.Font");
			buttonOpenExistingProject.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("buttonOpenExistingProject.Appearance.GradientMode");
			buttonOpenExistingProject.Appearance.Image = (Image)resources.GetObject("buttonOpenExistingProject.Appearance.Image");
			buttonOpenExistingProject.Appearance.Options.UseFont = true;
			buttonOpenExistingProject.Appearance.Options.UseTextOptions = true;
			buttonOpenExistingProject.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
			buttonOpenExistingProject.Name = "buttonOpenExistingProject";
			buttonOpenExistingProject.WantDrawFocusRectangle = true;
			buttonOpenExistingProject.Click += buttonOpenExistingProject_Click;
			// 
			// WelcomeForm
			// 
			resources.ApplyResources(this, "$this");
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(panelControl2);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "WelcomeForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			Load += WelcomeForm_Load;
			((ISupportInitialize)panelControl2).EndInit();
			panelControl2.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
