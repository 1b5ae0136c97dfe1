namespace SybeNix.Main.Project.Moving
{
	partial class NewConfigureVistaDBConnectionUserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewConfigureVistaDBConnectionUserControl));
			this.buttonBrowseForFile = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.projectFilePathTextBox = new ExtendedControlsLibrary.Skinning.CustomMemoEdit.MyMemoEdit();
			this.labelControl14 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
			((System.ComponentModel.ISupportInitialize)(this.projectFilePathTextBox.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonBrowseForFile
			// 
			resources.ApplyResources(this.buttonBrowseForFile, "buttonBrowseForFile");
			this.buttonBrowseForFile.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonBrowseForFile.Appearance.Font")));
			this.buttonBrowseForFile.Appearance.Options.UseFont = true;
			this.buttonBrowseForFile.Name = "buttonBrowseForFile";
			this.buttonBrowseForFile.WantDrawFocusRectangle = true;
			this.buttonBrowseForFile.Click += new System.EventHandler(this.buttonBrowseForFile_Click);
			// 
			// projectFilePathTextBox
			// 
			resources.ApplyResources(this.projectFilePathTextBox, "projectFilePathTextBox");
			this.projectFilePathTextBox.Name = "projectFilePathTextBox";
			this.projectFilePathTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("projectFilePathTextBox.Properties.Appearance.Font")));
			this.projectFilePathTextBox.Properties.Appearance.Options.UseFont = true;
			this.projectFilePathTextBox.Properties.NullValuePrompt = resources.GetString("projectFilePathTextBox.Properties.NullValuePrompt");
			this.projectFilePathTextBox.Properties.ReadOnly = true;
			this.projectFilePathTextBox.EditValueChanged += new System.EventHandler(this.projectFilePathTextBox_EditValueChanged);
			this.projectFilePathTextBox.TextChanged += new System.EventHandler(this.projectFilePathTextBox_TextChanged);
			// 
			// labelControl14
			// 
			resources.ApplyResources(this.labelControl14, "labelControl14");
			this.labelControl14.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl14.Appearance.Font")));
			this.labelControl14.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelControl14.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl14.Name = "labelControl14";
			// 
			// NewConfigureVistaDBConnectionUserControl
			// 
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("NewConfigureVistaDBConnectionUserControl.Appearance.Font")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.buttonBrowseForFile);
			this.Controls.Add(this.projectFilePathTextBox);
			this.Controls.Add(this.labelControl14);
			this.Name = "NewConfigureVistaDBConnectionUserControl";
			resources.ApplyResources(this, "$this");
			this.Load += new System.EventHandler(this.ConfigureVistaDBConnectionUserControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.projectFilePathTextBox.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
