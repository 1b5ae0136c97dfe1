namespace SybeNix.ReportDesigner.UI.Main
{
	partial class EditPermissionsForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl1;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
		private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
		private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panelControl2;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit checkBoxTester;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit checkBoxProjectManager;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit checkBoxTestManager;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit checkBoxAdministrator;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit radioButtonCertainRoles;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit radioButtonEveryone;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit checkBoxDirect;
		private ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit checkBoxReqManager;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem buttonMenuImport;
		private DevExpress.XtraBars.BarButtonItem buttonMenuLink;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPermissionsForm));
			this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
			this.panelControl2 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
			this.checkBoxAdministrator = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.checkBoxTester = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.checkBoxReqManager = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.checkBoxTestManager = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.checkBoxProjectManager = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.radioButtonCertainRoles = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.radioButtonEveryone = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.checkBoxDirect = new ExtendedControlsLibrary.Skinning.CustomCheckEdit.MyCheckEdit();
			this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
			this.barManager = new DevExpress.XtraBars.BarManager();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
			this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxAdministrator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxTester.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxReqManager.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxTestManager.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxProjectManager.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioButtonCertainRoles.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioButtonEveryone.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxDirect.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.panelControl2);
			this.panelControl1.Controls.Add(this.radioButtonCertainRoles);
			this.panelControl1.Controls.Add(this.buttonOK);
			this.panelControl1.Controls.Add(this.radioButtonEveryone);
			this.panelControl1.Controls.Add(this.checkBoxDirect);
			this.panelControl1.Controls.Add(this.buttonCancel);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			// 
			// panelControl2
			// 
			resources.ApplyResources(this.panelControl2, "panelControl2");
			this.panelControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl2.Appearance.BackColor")));
			this.panelControl2.Appearance.Options.UseBackColor = true;
			this.panelControl2.Controls.Add(this.checkBoxAdministrator);
			this.panelControl2.Controls.Add(this.checkBoxTester);
			this.panelControl2.Controls.Add(this.checkBoxReqManager);
			this.panelControl2.Controls.Add(this.checkBoxTestManager);
			this.panelControl2.Controls.Add(this.checkBoxProjectManager);
			this.panelControl2.Name = "panelControl2";
			// 
			// checkBoxAdministrator
			// 
			resources.ApplyResources(this.checkBoxAdministrator, "checkBoxAdministrator");
			this.checkBoxAdministrator.Name = "checkBoxAdministrator";
			this.checkBoxAdministrator.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxAdministrator.Properties.Appearance.Font")));
			this.checkBoxAdministrator.Properties.Appearance.Options.UseFont = true;
			this.checkBoxAdministrator.Properties.AutoWidth = true;
			this.checkBoxAdministrator.Properties.Caption = resources.GetString("checkBoxAdministrator.Properties.Caption");
			this.checkBoxAdministrator.CheckedChanged += new System.EventHandler(this.checkBoxAdministrator_CheckedChanged);
			// 
			// checkBoxTester
			// 
			resources.ApplyResources(this.checkBoxTester, "checkBoxTester");
			this.checkBoxTester.Name = "checkBoxTester";
			this.checkBoxTester.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxTester.Properties.Appearance.Font")));
			this.checkBoxTester.Properties.Appearance.Options.UseFont = true;
			this.checkBoxTester.Properties.AutoWidth = true;
			this.checkBoxTester.Properties.Caption = resources.GetString("checkBoxTester.Properties.Caption");
			this.checkBoxTester.CheckedChanged += new System.EventHandler(this.checkBoxTester_CheckedChanged);
			// 
			// checkBoxReqManager
			// 
			resources.ApplyResources(this.checkBoxReqManager, "checkBoxReqManager");
			this.checkBoxReqManager.Name = "checkBoxReqManager";
			this.checkBoxReqManager.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxReqManager.Properties.Appearance.Font")));
			this.checkBoxReqManager.Properties.Appearance.Options.UseFont = true;
			this.checkBoxReqManager.Properties.AutoWidth = true;
			this.checkBoxReqManager.Properties.Caption = resources.GetString("checkBoxReqManager.Properties.Caption");
			this.checkBoxReqManager.CheckedChanged += new System.EventHandler(this.checkBoxTestManager_CheckedChanged);
			// 
			// checkBoxTestManager
			// 
			resources.ApplyResources(this.checkBoxTestManager, "checkBoxTestManager");
			this.checkBoxTestManager.Name = "checkBoxTestManager";
			this.checkBoxTestManager.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxTestManager.Properties.Appearance.Font")));
			this.checkBoxTestManager.Properties.Appearance.Options.UseFont = true;
			this.checkBoxTestManager.Properties.AutoWidth = true;
			this.checkBoxTestManager.Properties.Caption = resources.GetString("checkBoxTestManager.Properties.Caption");
			this.checkBoxTestManager.CheckedChanged += new System.EventHandler(this.checkBoxTestManager_CheckedChanged);
			// 
			// checkBoxProjectManager
			// 
			resources.ApplyResources(this.checkBoxProjectManager, "checkBoxProjectManager");
			this.checkBoxProjectManager.Name = "checkBoxProjectManager";
			this.checkBoxProjectManager.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxProjectManager.Properties.Appearance.Font")));
			this.checkBoxProjectManager.Properties.Appearance.Options.UseFont = true;
			this.checkBoxProjectManager.Properties.AutoWidth = true;
			this.checkBoxProjectManager.Properties.Caption = resources.GetString("checkBoxProjectManager.Properties.Caption");
			this.checkBoxProjectManager.CheckedChanged += new System.EventHandler(this.checkBoxProjectManager_CheckedChanged);
			// 
			// radioButtonCertainRoles
			// 
			resources.ApplyResources(this.radioButtonCertainRoles, "radioButtonCertainRoles");
			this.radioButtonCertainRoles.Name = "radioButtonCertainRoles";
			this.radioButtonCertainRoles.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonCertainRoles.Properties.Appearance.Font")));
			this.radioButtonCertainRoles.Properties.Appearance.Options.UseFont = true;
			this.radioButtonCertainRoles.Properties.AutoWidth = true;
			this.radioButtonCertainRoles.Properties.Caption = resources.GetString("radioButtonCertainRoles.Properties.Caption");
			this.radioButtonCertainRoles.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.radioButtonCertainRoles.Properties.RadioGroupIndex = 1;
			this.radioButtonCertainRoles.TabStop = false;
			this.radioButtonCertainRoles.CheckedChanged += new System.EventHandler(this.radioButtonCertainRoles_CheckedChanged);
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
			// radioButtonEveryone
			// 
			resources.ApplyResources(this.radioButtonEveryone, "radioButtonEveryone");
			this.radioButtonEveryone.Name = "radioButtonEveryone";
			this.radioButtonEveryone.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonEveryone.Properties.Appearance.Font")));
			this.radioButtonEveryone.Properties.Appearance.Options.UseFont = true;
			this.radioButtonEveryone.Properties.AutoWidth = true;
			this.radioButtonEveryone.Properties.Caption = resources.GetString("radioButtonEveryone.Properties.Caption");
			this.radioButtonEveryone.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.radioButtonEveryone.Properties.RadioGroupIndex = 1;
			this.radioButtonEveryone.TabStop = false;
			this.radioButtonEveryone.CheckedChanged += new System.EventHandler(this.radioButtonEveryone_CheckedChanged);
			// 
			// checkBoxDirect
			// 
			resources.ApplyResources(this.checkBoxDirect, "checkBoxDirect");
			this.checkBoxDirect.Name = "checkBoxDirect";
			this.checkBoxDirect.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxDirect.Properties.Appearance.Font")));
			this.checkBoxDirect.Properties.Appearance.Options.UseFont = true;
			this.checkBoxDirect.Properties.AutoWidth = true;
			this.checkBoxDirect.Properties.Caption = resources.GetString("checkBoxDirect.Properties.Caption");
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
			// EditPermissionsForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Controls.Add(this.panelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditPermissionsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditPermissionsForm_FormClosing);
			this.Load += new System.EventHandler(this.EditPermissionsForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxAdministrator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxTester.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxReqManager.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxTestManager.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxProjectManager.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioButtonCertainRoles.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioButtonEveryone.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxDirect.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
