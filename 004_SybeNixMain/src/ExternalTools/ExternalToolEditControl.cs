/*
 * Edits the external tool call attached to a test case. InitializeForTestCase, or the control
 * becoming visible, runs checkInitialize, which loads or creates the call. It fills the
 * canned-call combo once and then copies the call into the code editor and check boxes. Choosing a
 * canned entry overwrites those fields with the entry's values. Store writes the controls back
 * into the call, marks it Edited when it differs from the chosen canned call, and saves it;
 * _ignoreCannedChange keeps programmatic fills from being treated as a user choice.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using ExtendedControlsLibrary;
using MoreLinq;
using Ralvenor.VoyagerLibrary.Common.Collections;
using ZetaLongPaths;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.ExternalTools;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.Main.ExternalTools {
    public partial class ExternalToolEditControl: ExtendedUserControlBase {
        /// <summary>
        /// Set by InitializeForTestCase; while null, checkInitialize does nothing, and its Project
        /// is used for every call lookup.
        /// </summary>
        TestCase _testCase;
        ExternalToolCall _externalToolCall;
        /// <summary>
        /// _initialized is reset for each new test case, but _isFilled is never reset, so the combo
        /// is built only once per control.
        /// </summary>
        bool _nameIsValid,
             _inside,
             _initialized,
             _isFilled,
             _ignoreCannedChange;

        #region Events

        /// <summary>
        /// Raised first in Store, so handlers run before FillControlsToItem reads _testCase.ID.
        /// </summary>
        public event EventHandler NeedStoreTestCase;
        void onNeedStoreTestCase(EventArgs args) {
            if(NeedStoreTestCase != null)
                NeedStoreTestCase(this, args);
        }

        #endregion


        #region Properties

        #endregion

        #region Methods

        /// <summary>
        /// A nested call made while this one runs returns at once.
        /// </summary>
        public override void UpdateUI() {
            if(_inside)
                return;
            _inside = true;

            base.UpdateUI();

            ((ExtendedFormBase)FindForm())?.UpdateUI();

            // The kill option only applies to a cancellable script;
            // cancellableCheckEdit_CheckedChanged also clears it.
            killExternalOnCancelCheckEdit.Enabled = cancellableCheckEdit.Checked;

            // The constructor may have removed button 1, hence the count check; index 0 is the
            // "None" entry, so the button is enabled only for a real canned call.
            if(cannedControl.Properties.Buttons.Count > 1)
                cannedControl.Properties.Buttons[1].Enabled = cannedControl.SelectedIndex > 0;
            _inside = false;
        }

        /// <summary>
        /// The combo is hidden when no canned calls exist, so focus then goes to the editor.
        /// </summary>
        public void NotifyFormShown() {
            if(cannedControl.Visible)
                cannedControl.Focus();
            else
                startCodeControl.Focus();
        }

        public bool IsOKButtonValid {
            // Whitespace-only code such as "  " trims to length 0 and makes this false.
            get { return _nameIsValid && startCodeControl.Text.Trim().Length > 0; }
        }

        public ExternalToolEditControl() {
            InitializeComponent();

            // MainHost.Current is only used outside design mode.
            if(!DesignModeHelper.IsDesignMode) {
                startCodeControl.Initialize(true, "cpp");

                // Wenn der Anwender keine Operator/Admin-Rechte hat, entferne den Button zum Löschen.
                if(!MainHost.Current.CurrentProject.Settings.CurrentUser.HasRoleOrGreater(UserRole.TestManager))
                    cannedControl.Properties.Buttons.RemoveAt(1);
            }
        }

        /// <summary>
        /// Clearing _initialized makes checkInitialize load the call for the new test case even if
        /// a previous one was loaded.
        /// </summary>
        public void InitializeForTestCase(TestCase testCase) {
            _testCase = testCase;

            if(_initialized)
                _initialized = false;

            checkInitialize();
        }

        public void Store() {
            onNeedStoreTestCase(EventArgs.Empty);

            FillControlsToItem();
            _externalToolCall?.Store();
        }

        /// <summary>
        /// Item 0 is always a "None" tuple with a null call; the canned calls follow, sorted by
        /// name without regard to case.
        /// </summary>
        void refillComboBox() {
            if(!DesignMode && !_isFilled) {
                _ignoreCannedChange = true;

                cannedControl.Properties.Items.Clear();
                cannedControl.Properties.Items.Add(new MyTuple<string, CannedExternalToolCall>(Resources.None, null));

                var list = new ExternalToolCallManager(_testCase.Project).GetAllCannedExternalToolCalls().ToList();

                // Set before the branch, so the empty-list layout change below also happens only
                // once and controls are not shifted twice.
                _isFilled = true;

                if(list.Any()) {
                    var dstList = list.Select(text => new MyTuple<string, CannedExternalToolCall>(text.Name, text)).ToList();
                    dstList.Sort((a, b) => a.Item1.CompareNoCase(b.Item1));

                    foreach(var n in dstList)
                        cannedControl.Properties.Items.Add(n);

                    int cnt = cannedControl.Properties.Items.Count;
                    // Rows are capped at 20: 5 canned calls give 6 items and 6 rows, 30 give 31
                    // items and 20 rows.
                    cannedControl.Properties.DropDownRows = cnt < 20 ? cnt : 20;
                }
                else {
                    // The editor takes the combo's place and grows by the gap, keeping its bottom
                    // edge: combo top 10 and editor top 40 give diff 30, so the editor moves to 10
                    // and gets 30 taller.
                    int diff = startCodeControl.Top - cannedControl.Top;
                    cannedControl.Visible = false;
                    labelControl2.Visible = false;
                    myLabelControl1.Top = labelControl2.Top;
                    startCodeControl.Top = cannedControl.Top;
                    startCodeControl.Height += diff;
                }

                _ignoreCannedChange = false;
            }
        }

        public override void InitiallyFillLists() {
            base.InitiallyFillLists();
            refillComboBox();
        }

        public override void FillItemToControls() {
            base.FillItemToControls();

            // Stops the selection changes below from overwriting the call's values with canned
            // values.
            _ignoreCannedChange = true;

            startCodeControl.Text = _externalToolCall.StartupCode;
            cancellableCheckEdit.Checked = _externalToolCall.ScriptIsCancellable;
            killExternalOnCancelCheckEdit.Checked = _externalToolCall.KillExternalProgramOnCancel;

            // Starts on "None" and stays there when no item's ID matches CannedExternalToolCallID.
            cannedControl.SelectedIndex = cannedControl.Properties.Items.Count > 0 ? 0 : -1;

            foreach(var text in cannedControl.Properties.Items.Cast<MyTuple<string, CannedExternalToolCall>>()) {
                if(text.Item2 != null && text.Item2.ID == _externalToolCall.CannedExternalToolCallID) {
                    cannedControl.SelectedItem = text;
                    break;
                }
            }

            _nameIsValid = true;
            _ignoreCannedChange = false;
        }

        public override void FillControlsToItem() {
            base.FillControlsToItem();

            // Nothing is written before checkInitialize has loaded a call.
            if(_externalToolCall == null)
                return;

            var selText = cannedControl.SelectedItem as MyTuple<string, CannedExternalToolCall>;

            _externalToolCall.TestCaseID = _testCase.ID;
            // "None" or no selection stores 0.
            _externalToolCall.CannedExternalToolCallID = selText?.Item2?.ID ?? 0;
            _externalToolCall.StartupCode = startCodeControl.Text.Trim();
            _externalToolCall.ScriptIsCancellable = cancellableCheckEdit.Checked; 
            _externalToolCall.KillExternalProgramOnCancel = killExternalOnCancelCheckEdit.Checked;

            var canned = selText?.Item2;
            if(canned != null) {
                // FinishedCode has no control here, so the call's existing value is compared with
                // the canned one.
                string cannedStart = (canned.StartupCode ?? string.Empty).Trim();
                string cannedFinished = (canned.FinishedCode ?? string.Empty).Trim();
                bool cannedCancellable = canned.ScriptIsCancellable;
                bool cannedKillExt = canned.KillExternalProgramOnCancel;

                string thisStart = (_externalToolCall.StartupCode ?? string.Empty).Trim();
                string thisFinished = (_externalToolCall.FinishedCode ?? string.Empty).Trim();
                bool thisCancellable = _externalToolCall.ScriptIsCancellable;
                bool thisKillExt = _externalToolCall.KillExternalProgramOnCancel;
                _externalToolCall.Edited = cannedStart != thisStart || cannedFinished != thisFinished || cannedCancellable != thisCancellable || cannedKillExt != thisKillExt;
            }
            else
                _externalToolCall.Edited = true;
        }

        private void ExternalToolEditControl_VisibleChanged(object sender, EventArgs e) {
            if(Visible)
                checkInitialize();
        }

        /// <summary>
        /// Lists are filled before FillItemToControls so it can find the canned item matching the
        /// call's ID.
        /// </summary>
        void checkInitialize() {
            if(_initialized || _testCase == null)
                return;

            _initialized = true;

            _externalToolCall = new ExternalToolCallManager(_testCase.Project).GetExternalToolCallByTestCase(_testCase) ??
                                new ExternalToolCallManager(_testCase.Project).CreateNewExternalToolCall();

            InitiallyFillLists();
            FillItemToControls();
        }

        /// <summary>
        /// Only user-driven changes reach the body; FinishedCode is not copied.
        /// </summary>
        private void cannedControl_SelectedValueChanged(object sender, EventArgs e) {
            if(!_ignoreCannedChange) {
                var selText = cannedControl.SelectedItem as MyTuple<string, CannedExternalToolCall>;
                if(selText?.Item2 == null) {
                    startCodeControl.Text = string.Empty;
                    cancellableCheckEdit.Checked = false;
                    killExternalOnCancelCheckEdit.Checked = false;
                } else {
                    startCodeControl.Text = selText.Item2.StartupCode;
                    cancellableCheckEdit.Checked = selText.Item2.ScriptIsCancellable;
                    killExternalOnCancelCheckEdit.Checked = selText.Item2.KillExternalProgramOnCancel;
                }
            }
        }

        private void startCodeControl_ContentTextChanged(object sender, EventArgs e) {
            UpdateUI();
        }

        private void cancellableCheckEdit_CheckedChanged(object sender, EventArgs e) {
            // Unchecking cancellable also clears the kill option, matching the enabling rule in
            // UpdateUI.
            if(!cancellableCheckEdit.Checked)
                killExternalOnCancelCheckEdit.Checked = false;
            UpdateUI();
        }

        /// <summary>
        /// Wired to Click, not to a value change.
        /// </summary>
        private void pictureEdit1_EditValueChanged(object sender, EventArgs e) {
            MainHost.Current.ExecuteOnlineCommand("ExternalToolCodingGuidelines");
        }

        private void cannedControl_ButtonClick(object sender, ButtonPressedEventArgs e) {
            if(e.Button.Index == 1) {
                var selText = cannedControl.SelectedItem as MyTuple<string, CannedExternalToolCall>;
                if(selText?.Item2 != null) {
                    // The dialog edits a clone, so cancelling leaves the canned call untouched; on
                    // OK the clone's values are copied back and stored.
                    var clone = selText.Item2.Clone() as CannedExternalToolCall;
                    using(var form = new CannedExternalToolEditForm()) {
                        form.Initialize(clone);
                        if(form.ShowDialog(this) == DialogResult.OK) {
                            selText.Item2.CopyFrom(clone);
                            selText.Item2.Store();
                            // Reapplies the updated canned values to the editor and check boxes,
                            // replacing what the user typed; the handler ignores its sender and
                            // arguments.
                            cannedControl_SelectedValueChanged(null, null);
                            UpdateUI();
                        }
                    }
                }
            }
        }
        #endregion
    }
}
