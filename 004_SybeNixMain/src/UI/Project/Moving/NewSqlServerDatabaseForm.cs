/*
 * Dialog that asks for a new SQL Server database name and enables OK only while the trimmed text
 * is an allowed name. A name is allowed when it is not blank, contains no apostrophe or square
 * bracket, and does not match any name passed to Initialize, ignoring case. Initialize must run
 * before the name is checked, because the check reads _namesToIgnore. Window state is restored on
 * load and saved on closing.
 */
namespace SybeNix.Main.UI.Project.Moving
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Mask;
    using ExtendedControlsLibrary.Skinning.CustomButton;
    using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
    using ExtendedControlsLibrary.Skinning.CustomTextEdit;
    using SybeNix.Main.UI.Helper.Base;
    using Ralvenor.VoyagerLibrary.WinForms.Persistance;

    /// <summary>
    /// Form to add a new SQL Server database.
    /// </summary>
    public class NewSqlServerDatabaseForm : ExtendedFormBase
    {
        /// <summary>
        /// Names already taken, matched ordinally without regard to case; stays null until
        /// Initialize is called.
        /// </summary>
        private List<string> _namesToIgnore;

        private IContainer components;
        private MyTextEdit nameTextBox;
        private MyLabelControl label1;
        private MySimpleButton buttonOK;
        private MySimpleButton buttonCancel;

        public NewSqlServerDatabaseForm()
        {
            InitializeComponent();
        }

        public string NewDatabaseName
        {
            get
            {
                // Uses the same check that enables OK, so a caller gets either an allowed trimmed
                // name or null; for example "  Sales " gives "Sales", but "sales" gives null when
                // "Sales" is in the ignore list.
                if (!isAllowedName(nameTextBox.Text.Trim()))
                {
                    return null;
                }

                return nameTextBox.Text.Trim();
            }
        }

        public void Initialize(string[] namesToIgnore)
        {
            // A null or empty array becomes an empty list, so the later All check passes and any
            // nonblank name without forbidden characters is accepted.
            if (namesToIgnore == null || namesToIgnore.Length <= 0)
            {
                _namesToIgnore = new List<string>();
            }
            else
            {
                _namesToIgnore = new List<string>(namesToIgnore);
            }
        }

        private bool isAllowedName(string name)
        {
            if (String.IsNullOrEmpty(name) || name.Trim().Length <= 0)
            {
                return false;
            }

            if (name.Contains("'") || name.Contains("[") || name.Contains("]"))
            {
                return false;
            }

            // All is true when no listed name equals the trimmed input, so a single
            // case-insensitive match rejects the name.
            if (_namesToIgnore.All(nameToIgnore => String.Compare(nameToIgnore, name.Trim(),
                                                                  StringComparison.OrdinalIgnoreCase) != 0))
            {
                return true;
            }

            return false;
        }

        protected override void UpdateUI()
        {
            base.UpdateUI();

            // Runs on every text change, keeping OK disabled while the name is blank, forbidden or
            // taken.
            buttonOK.Enabled = isAllowedName(nameTextBox.Text.Trim());
        }

        #region UI Events

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
            Justification = "Reviewed. Suppression is OK here.")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Reviewed. Suppression is OK here.")]
        private void NewSqlServerDatabaseForm_Load(object sender, EventArgs e)
        {
            // Restore the state
            WinFormsPersistanceHelper.RestoreState(this);
            // Centers the form after the restore, so the dialog opens over its parent.
            CenterToParent();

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
            // Focus is set once the form is visible, so typing goes straight into the name box.
            nameTextBox.Focus();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(NewSqlServerDatabaseForm));
            this.nameTextBox = new MyTextEdit();
            this.label1 = new MyLabelControl();
            this.buttonOK = new MySimpleButton();
            this.buttonCancel = new MySimpleButton();
            ((ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Bold = false;
            this.nameTextBox.CueText = null;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Properties.AccessibleDescription = resources.GetString("nameTextBox.Properties.AccessibleDescription");
            this.nameTextBox.Properties.AccessibleName = resources.GetString("nameTextBox.Properties.AccessibleName");
            this.nameTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("nameTextBox.Properties.Appearance.Font")));
            this.nameTextBox.Properties.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("nameTextBox.Properties.Appearance.GradientMode")));
            this.nameTextBox.Properties.Appearance.Image = ((Image)(resources.GetObject("nameTextBox.Properties.Appearance.Image")));
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("nameTextBox.Properties.AutoHeight")));
            this.nameTextBox.Properties.Mask.AutoComplete = ((AutoCompleteType)(resources.GetObject("nameTextBox.Properties.Mask.AutoComplete")));
            this.nameTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.BeepOnError")));
            this.nameTextBox.Properties.Mask.EditMask = resources.GetString("nameTextBox.Properties.Mask.EditMask");
            this.nameTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.nameTextBox.Properties.Mask.MaskType = ((MaskType)(resources.GetObject("nameTextBox.Properties.Mask.MaskType")));
            this.nameTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("nameTextBox.Properties.Mask.PlaceHolder")));
            this.nameTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.SaveLiteral")));
            this.nameTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.ShowPlaceHolders")));
            this.nameTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("nameTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.nameTextBox.Properties.NullValuePrompt = resources.GetString("nameTextBox.Properties.NullValuePrompt");
            this.nameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("nameTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.nameTextBox.TextChanged += new EventHandler(this.nameTextBox_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Appearance.DisabledImage = ((Image)(resources.GetObject("label1.Appearance.DisabledImage")));
            this.label1.Appearance.Font = ((Font)(resources.GetObject("label1.Appearance.Font")));
            this.label1.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("label1.Appearance.GradientMode")));
            this.label1.Appearance.HoverImage = ((Image)(resources.GetObject("label1.Appearance.HoverImage")));
            this.label1.Appearance.Image = ((Image)(resources.GetObject("label1.Appearance.Image")));
            this.label1.Appearance.PressedImage = ((Image)(resources.GetObject("label1.Appearance.PressedImage")));
            this.label1.Name = "label1";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
            this.buttonOK.Appearance.Image = ((Image)(resources.GetObject("buttonOK.Appearance.Image")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
            this.buttonCancel.Appearance.Image = ((Image)(resources.GetObject("buttonCancel.Appearance.Image")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // NewSqlServerDatabaseForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((Font)(resources.GetObject("NewSqlServerDatabaseForm.Appearance.Font")));
            this.Appearance.GradientMode = ((LinearGradientMode)(resources.GetObject("NewSqlServerDatabaseForm.Appearance.GradientMode")));
            this.Appearance.Image = ((Image)(resources.GetObject("NewSqlServerDatabaseForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewSqlServerDatabaseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.NewSqlServerDatabaseForm_FormClosing);
            this.Load += new EventHandler(this.NewSqlServerDatabaseForm_Load);
            this.Shown += new EventHandler(this.NewSqlServerDatabaseForm_Shown);
            ((ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
