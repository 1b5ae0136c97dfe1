namespace SybeNix.ClientSetup
{
	partial class MainForm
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.panelRunning = new System.Windows.Forms.Panel();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.label1 = new System.Windows.Forms.Label();
			this.panelNonRunning = new System.Windows.Forms.Panel();
			this.shortcutParametersTextBox = new CueTextBox();
			this.buttonPerformActions = new System.Windows.Forms.Button();
			this.adjustConfigCheckBox = new System.Windows.Forms.CheckBox();
			this.helpLinkLabel = new System.Windows.Forms.LinkLabel();
			this.createShortcutsCheckBox = new System.Windows.Forms.CheckBox();
			this.actionBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelRunning.SuspendLayout();
			this.panelNonRunning.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelRunning
			// 
			this.panelRunning.Controls.Add(this.progressBar1);
			this.panelRunning.Controls.Add(this.label1);
			resources.ApplyResources(this.panelRunning, "panelRunning");
			this.panelRunning.Name = "panelRunning";
			// 
			// progressBar1
			// 
			resources.ApplyResources(this.progressBar1, "progressBar1");
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// panelNonRunning
			// 
			this.panelNonRunning.Controls.Add(this.shortcutParametersTextBox);
			this.panelNonRunning.Controls.Add(this.buttonPerformActions);
			this.panelNonRunning.Controls.Add(this.adjustConfigCheckBox);
			this.panelNonRunning.Controls.Add(this.helpLinkLabel);
			this.panelNonRunning.Controls.Add(this.createShortcutsCheckBox);
			resources.ApplyResources(this.panelNonRunning, "panelNonRunning");
			this.panelNonRunning.Name = "panelNonRunning";
			// 
			// shortcutParametersTextBox
			// 
			resources.ApplyResources(this.shortcutParametersTextBox, "shortcutParametersTextBox");
			this.shortcutParametersTextBox.Name = "shortcutParametersTextBox";
			// 
			// buttonPerformActions
			// 
			resources.ApplyResources(this.buttonPerformActions, "buttonPerformActions");
			this.buttonPerformActions.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonPerformActions.Name = "buttonPerformActions";
			this.buttonPerformActions.UseVisualStyleBackColor = true;
			this.buttonPerformActions.Click += new System.EventHandler(this.buttonPerformActions_Click);
			// 
			// adjustConfigCheckBox
			// 
			resources.ApplyResources(this.adjustConfigCheckBox, "adjustConfigCheckBox");
			this.adjustConfigCheckBox.Checked = true;
			this.adjustConfigCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.adjustConfigCheckBox.Name = "adjustConfigCheckBox";
			this.adjustConfigCheckBox.UseVisualStyleBackColor = true;
			this.adjustConfigCheckBox.CheckedChanged += new System.EventHandler(this.adjustConfigCheckBox_CheckedChanged);
			// 
			// helpLinkLabel
			// 
			resources.ApplyResources(this.helpLinkLabel, "helpLinkLabel");
			this.helpLinkLabel.LinkColor = System.Drawing.Color.Green;
			this.helpLinkLabel.Name = "helpLinkLabel";
			this.helpLinkLabel.TabStop = true;
			this.helpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpLinkLabel_LinkClicked);
			// 
			// createShortcutsCheckBox
			// 
			resources.ApplyResources(this.createShortcutsCheckBox, "createShortcutsCheckBox");
			this.createShortcutsCheckBox.Checked = true;
			this.createShortcutsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.createShortcutsCheckBox.Name = "createShortcutsCheckBox";
			this.createShortcutsCheckBox.UseVisualStyleBackColor = true;
			this.createShortcutsCheckBox.CheckedChanged += new System.EventHandler(this.createShortcutsCheckBox_CheckedChanged);
			// 
			// actionBackgroundWorker
			// 
			this.actionBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.actionBackgroundWorker_DoWork);
			this.actionBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.actionBackgroundWorker_RunWorkerCompleted);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panelRunning);
			this.panel1.Controls.Add(this.panelNonRunning);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// MainForm
			// 
			this.AcceptButton = this.buttonPerformActions;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
			this.Load += new System.EventHandler(this.mainForm_Load);
			this.Shown += new System.EventHandler(this.mainForm_Shown);
			this.panelRunning.ResumeLayout(false);
			this.panelNonRunning.ResumeLayout(false);
			this.panelNonRunning.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.CheckBox adjustConfigCheckBox;
		private System.Windows.Forms.CheckBox createShortcutsCheckBox;
		private System.Windows.Forms.Button buttonPerformActions;
		private CueTextBox shortcutParametersTextBox;
		private System.ComponentModel.BackgroundWorker actionBackgroundWorker;
		private System.Windows.Forms.Panel panelNonRunning;
		private System.Windows.Forms.Panel panelRunning;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel helpLinkLabel;
		private System.Windows.Forms.Panel panel1;
	}
}
