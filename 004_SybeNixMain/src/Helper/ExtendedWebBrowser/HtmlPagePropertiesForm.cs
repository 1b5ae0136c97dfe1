/*
 * Read-only dialog that shows the URL passed to Initialize and, when OK is clicked, closes and
 * passes that text to the host's shell execution. Cancel is both the accept and the cancel button,
 * so Enter and Escape close the dialog without launching anything.
 */
using System;
using System.Windows.Forms;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;

namespace SybeNix.Main.Helper.ExtendedWebBrowser
{
	public class HtmlPagePropertiesForm : ExtendedFormBase
	{
		private System.ComponentModel.IContainer components;
		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton CmdCancel;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton CmdOK;
		private ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit textBoxRemarks;

		public HtmlPagePropertiesForm()
		{
			InitializeComponent();
		}

		private void HtmlPagePropertiesForm_Load(object sender, EventArgs e)
		{
			CenterToParent();
		}

		public void Initialize(string url)
		{
			textBoxRemarks.Text = url;
		}

		private void CmdOK_Click(object sender, EventArgs e)
		{
			Close();
			// Pending messages are processed so the dialog finishes closing before the launch
			// starts.
			Application.DoEvents();
			MainHost.Current.ShellExecute(textBoxRemarks.Text);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HtmlPagePropertiesForm));
			this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
			this.textBoxRemarks = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
			this.CmdCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.CmdOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textBoxRemarks.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.textBoxRemarks);
			this.panelControl1.Controls.Add(this.CmdCancel);
			this.panelControl1.Controls.Add(this.CmdOK);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			// 
			// textBoxRemarks
			// 
			resources.ApplyResources(this.textBoxRemarks, "textBoxRemarks");
			this.textBoxRemarks.Name = "textBoxRemarks";
			this.textBoxRemarks.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxRemarks.Properties.Appearance.Font")));
			this.textBoxRemarks.Properties.Appearance.Options.UseFont = true;
			this.textBoxRemarks.Properties.NullValuePrompt = resources.GetString("textBoxRemarks.Properties.NullValuePrompt");
			this.textBoxRemarks.Properties.ReadOnly = true;
			this.textBoxRemarks.TabStop = false;
			this.textBoxRemarks.UseOptimizedRendering = true;
			// 
			// CmdCancel
			// 
			resources.ApplyResources(this.CmdCancel, "CmdCancel");
			this.CmdCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdCancel.Appearance.Font")));
			this.CmdCancel.Appearance.Options.UseFont = true;
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.WantDrawFocusRectangle = true;
			// 
			// CmdOK
			// 
			resources.ApplyResources(this.CmdOK, "CmdOK");
			this.CmdOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("CmdOK.Appearance.Font")));
			this.CmdOK.Appearance.Options.UseFont = true;
			this.CmdOK.Name = "CmdOK";
			this.CmdOK.WantDrawFocusRectangle = true;
			this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
			// 
			// HtmlPagePropertiesForm
			// 
			this.AcceptButton = this.CmdCancel;
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.CmdCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HtmlPagePropertiesForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.HtmlPagePropertiesForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textBoxRemarks.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
