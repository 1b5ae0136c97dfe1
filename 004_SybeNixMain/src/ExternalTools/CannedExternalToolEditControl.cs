/*
 * Edits one CannedExternalToolCall through a name box, a code editor and two check boxes.
 * Initialize stores the item, which FillItemToControls and FillControlsToItem then need.
 * FillItemToControls copies the item into the controls, and FillControlsToItem writes trimmed
 * values back. Every edit event goes through UpdateUI, which enables the kill-on-cancel box only
 * while cancellable is checked and then refreshes the owning form. On validation the name is
 * checked against the current project's canned calls, and IsOKButtonValid combines that result
 * with a non-blank name and code.
 */
using System;
using System.Drawing;

using ZetaLongPaths;

using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.ExternalTools;

namespace SybeNix.Main.ExternalTools {
    public partial class CannedExternalToolEditControl : ExtendedUserControlBase {
        public const string LuaLanguage = "cpp";

        CannedExternalToolCall _cannedExternalToolCall;

        bool _nameIsValid;
        bool _inside;

        public CannedExternalToolEditControl() {
            InitializeComponent();

            // The code editor is set up only at run time, so the designer can build the control
            // without it.
            if (!ExtendedControlsLibrary.DesignModeHelper.IsDesignMode) {
                startCodeControl.Initialize(true, LuaLanguage);
            }
        }

        public void Initialize(CannedExternalToolCall cannedExternalToolCall) {
            _cannedExternalToolCall = cannedExternalToolCall;
        }

        public override void FillItemToControls() {
            base.FillItemToControls();

            nameControl.Text = _cannedExternalToolCall.Name;
            startCodeControl.Text = _cannedExternalToolCall.StartupCode;
            cancellableCheckEdit.Checked = _cannedExternalToolCall.ScriptIsCancellable;
            killExternalOnCancelCheckEdit.Checked = _cannedExternalToolCall.KillExternalProgramOnCancel;
            // The loaded name counts as valid until nameControl_Validating finds a clash, so an
            // unchanged item can be confirmed right away.
            _nameIsValid = true;
        }

        public void NotifyFormShown() {
            nameControl.Focus();
        }

        public override void FillControlsToItem() {
            base.FillControlsToItem();
            // Name and code are saved trimmed, matching the trimmed checks in IsOKButtonValid.
            _cannedExternalToolCall.Name = nameControl.Text.Trim();
            _cannedExternalToolCall.StartupCode = startCodeControl.Text.Trim();
            _cannedExternalToolCall.ScriptIsCancellable = cancellableCheckEdit.Checked;
            _cannedExternalToolCall.KillExternalProgramOnCancel = killExternalOnCancelCheckEdit.Checked;
        }

        public override void UpdateUI() {
            // _inside blocks re-entry while this method calls the owning form's UpdateUI, which
            // may call back here.
            if (_inside) {
                return;
            }
            _inside = true;
            killExternalOnCancelCheckEdit.Enabled = cancellableCheckEdit.Checked;

            base.UpdateUI();
            ((ExtendedFormBase)FindForm()).UpdateUI();
            _inside = false;
        }

        /// <summary>
        /// Example: a name of three spaces trims to length 0, so this is false even when
        /// _nameIsValid is true.
        /// </summary>
        public bool IsOKButtonValid => _nameIsValid
               && nameControl.Text.Trim().Length > 0
               && startCodeControl.Text.Trim().Length > 0;

        private void nameControl_EditValueChanged(object sender, EventArgs e) {
            UpdateUI();
        }

        private void nameControl_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            var oldCall = new ExternalToolCallManager(AppHost.MainHost.Current.CurrentProject)
                .GetCannedExternalToolCallByName(nameControl.Text.Trim());

            // Only a call with another ID and the same name clashes, so saving an item under its
            // own name passes; e.Cancel keeps focus in the name box.
            if (oldCall != null && oldCall.ID != _cannedExternalToolCall.ID && oldCall.Name.EqualsNoCase(nameControl.Text.Trim())) {
                nameControl.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
                nameControl.ErrorText = Properties.Resources.SR_EMailTextEditForm_NameAlreadExist;

                ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBox.Show(
                    new ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBoxInformation {
                        Owner = this,
                        Text = Properties.Resources.SR_EMailTextEditForm_NameAlreadExist,
                        Caption = string.Format("SybeNix Management {0}", AppVersion.AppVersionInfo.Version.Major),
                        Buttons = System.Windows.Forms.MessageBoxButtons.OK,
                        Icon = System.Windows.Forms.MessageBoxIcon.Hand
                    }
                );
                _nameIsValid = false;
                e.Cancel = true;
            }
            else {
                _nameIsValid = true;
            }

            UpdateUI();
        }

        private void startCodeControl_ContentTextChanged(object sender, EventArgs e) {
            UpdateUI();
        }

        private void cancellableCheckEdit_CheckedChanged(object sender, EventArgs e) {
            // Clearing cancellable also clears kill-on-cancel, so the disabled box is not left
            // checked.
            if (!cancellableCheckEdit.Checked) {
                killExternalOnCancelCheckEdit.Checked = false;
            }

            UpdateUI();
        }

        private void pictureEdit1_EditValueChanged(object sender, EventArgs e) {
            AppHost.MainHost.Current.ExecuteOnlineCommand("ExternalToolCodingGuidelines");
        }
    }
}
