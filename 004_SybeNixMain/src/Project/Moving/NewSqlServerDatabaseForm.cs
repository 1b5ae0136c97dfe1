/*
 * Shows a dialog that asks for a new SQL Server database name and accepts it only when it is
 * valid. Initialize supplies the names that are already taken. Each text change calls UpdateUI,
 * which enables OK only while isAllowedName accepts the trimmed text. After the dialog closes,
 * NewDatabaseName gives that trimmed name, or null if it is not allowed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomTextEdit;
using SybeNix.Main.Helper.Base;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;

namespace SybeNix.Main.Project.Moving
{
	public class NewSqlServerDatabaseForm : ExtendedFormBase
	{
		private List<string> _namesToIgnore;
		private IContainer components;
		private MyTextEdit nameTextBox;
		private MyLabelControl label1;
		private MySimpleButton buttonOK;
		private MySimpleButton buttonCancel;
		private BarManager barManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem buttonMenuImport;
		private BarButtonItem buttonMenuLink;

		public string NewDatabaseName
		{
			get
			{
				// The same check as the OK button uses, so a caller gets null rather than a name
				// the dialog would have refused.
				if (!isAllowedName(nameTextBox.Text.Trim())) return null;
				return nameTextBox.Text.Trim();
			}
		}

		public NewSqlServerDatabaseForm()
		{
			InitializeComponent();
		}

		public void Initialize(string[] namesToIgnore)
		{
			// A null or empty array becomes an empty list, so the later All() check passes for any
			// name.
			if (namesToIgnore == null || namesToIgnore.Length == 0)
			{
				_namesToIgnore = new List<string>();
				return;
			}

			_namesToIgnore = new List<string>(namesToIgnore);
		}

		private bool isAllowedName(string name)
		{
			if (String.IsNullOrEmpty(name) || name.Trim().Length <= 0) return false;
			// Apostrophes and square brackets are refused outright.
			if (name.Contains("'") || name.Contains("[") || name.Contains("]")) return false;
			// The match ignores case, so with "Sales" taken, typing " sales " trims to "sales" and
			// is refused.
			return _namesToIgnore.All(nameToIgnore => String.Compare(nameToIgnore, name.Trim(), StringComparison.OrdinalIgnoreCase) != 0);
		}

		public override void UpdateUI()
		{
			base.UpdateUI();
			buttonOK.Enabled = isAllowedName(nameTextBox.Text.Trim());
		}

		private void NewSqlServerDatabaseForm_Load(object sender, EventArgs e)
		{
			// Base helpers and UpdateUI run after restoring state, so the OK button reflects the
			// text already present.
			WinFormsPersistanceHelper.RestoreState(this);
			base.CenterToParent();
			InitiallyFillLists();
			FillItemToControls();
			UpdateUI();
		}

		private void NewSqlServerDatabaseForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			WinFormsPersistanceHelper.SaveState(this);
		}

		private void nameTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void NewSqlServerDatabaseForm_Shown(object sender, EventArgs e)
		{
			nameTextBox.Focus();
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
			var resources = new ComponentResourceManager(typeof(NewSqlServerDatabaseForm));
			nameTextBox = new MyTextEdit();
			label1 = new MyLabelControl();
			buttonOK = new MySimpleButton();
			buttonCancel = new MySimpleButton();
			barManager = new BarManager();
			barDockControlTop = new BarDockControl();
			barDockControlBottom = new BarDockControl();
			barDockControlLeft = new BarDockControl();
			barDockControlRight = new BarDockControl();
			buttonMenuImport = new BarButtonItem();
			buttonMenuLink = new BarButtonItem();
			((ISupportInitialize)nameTextBox.Properties).BeginInit();
			((ISupportInitialize)barManager).BeginInit();
			SuspendLayout();
			//
			// nameTextBox
			//
			resources.ApplyResources(nameTextBox, "nameTextBox");
			nameTextBox.Bold = false;
			nameTextBox.Name = "nameTextBox";
			nameTextBox.Properties.Appearance.Font = (Font)resources.GetObject("nameTextBox.Properties.Appearance.Font");
			nameTextBox.Properties.Appearance.Options.UseFont = true;
			nameTextBox.Properties.NullValuePrompt = resources.GetString("nameTextBox.Properties.NullValuePrompt");
			nameTextBox.TextChanged += nameTextBox_TextChanged;
			//
			// label1
			//
			label1.Appearance.Font = (Font)resources.GetObject("label1.Appearance.Font");
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			//
			// buttonOK
			//
			resources.ApplyResources(buttonOK, "buttonOK");
			buttonOK.Appearance.Font = (Font)resources.GetObject("buttonOK.Appearance.Font");
			buttonOK.Appearance.Options.UseFont = true;
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Name = "buttonOK";
			buttonOK.WantDrawFocusRectangle = true;
			//
			// buttonCancel
			//
			resources.ApplyResources(buttonCancel, "buttonCancel");
			buttonCancel.Appearance.Font = (Font)resources.GetObject("buttonCancel.Appearance.Font");
			buttonCancel.Appearance.Options.UseFont = true;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Name = "buttonCancel";
			buttonCancel.WantDrawFocusRectangle = true;
			//
			// barManager
			//
			barManager.DockControls.Add(barDockControlTop);
			barManager.DockControls.Add(barDockControlBottom);
			barManager.DockControls.Add(barDockControlLeft);
			barManager.DockControls.Add(barDockControlRight);
			barManager.Form = this;
			barManager.Items.AddRange(new BarItem[] { buttonMenuImport, buttonMenuLink });
			barManager.MaxItemId = 2;
			//
			// barDockControlTop
			//
			barDockControlTop.CausesValidation = false;
			resources.ApplyResources(barDockControlTop, "barDockControlTop");
			//
			// barDockControlBottom
			//
			barDockControlBottom.CausesValidation = false;
			resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
			//
			// barDockControlLeft
			//
			barDockControlLeft.CausesValidation = false;
			resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
			//
			// barDockControlRight
			//
			barDockControlRight.CausesValidation = false;
			resources.ApplyResources(barDockControlRight, "barDockControlRight");
			//
			// buttonMenuImport
			//
			resources.ApplyResources(buttonMenuImport, "buttonMenuImport");
			buttonMenuImport.Id = 0;
			buttonMenuImport.Name = "buttonMenuImport";
			//
			// buttonMenuLink
			//
			resources.ApplyResources(buttonMenuLink, "buttonMenuLink");
			buttonMenuLink.Id = 1;
			buttonMenuLink.Name = "buttonMenuLink";
			//
			// NewSqlServerDatabaseForm
			//
			AcceptButton = buttonOK;
			Appearance.Options.UseFont = true;
			AutoScaleMode = AutoScaleMode.None;
			CancelButton = buttonCancel;
			resources.ApplyResources(this, "$this");
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			Controls.Add(nameTextBox);
			Controls.Add(buttonOK);
			Controls.Add(label1);
			Controls.Add(buttonCancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "NewSqlServerDatabaseForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			FormClosing += NewSqlServerDatabaseForm_FormClosing;
			Load += NewSqlServerDatabaseForm_Load;
			Shown += NewSqlServerDatabaseForm_Shown;
			((ISupportInitialize)nameTextBox.Properties).EndInit();
			((ISupportInitialize)barManager).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
