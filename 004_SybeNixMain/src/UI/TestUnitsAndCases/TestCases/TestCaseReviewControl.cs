/*
 * Lets the user edit a test case's review state and review user group, shows its latest review
 * comment, and opens the full review history. Initialize only stores the test case; the data is
 * loaded into the editors the first time the control becomes visible (VisibleChanged →
 * checkAndInitialize → fillData). Edits stay in _userGroupID and the state combo box and reach the
 * test case only when Store is called and _anythingChanged is set. Initialize must be called
 * before the control is first shown, or VisibleChanged throws.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Windows.Forms;
using SybeNix.Main.AppHost;
using SybeNix.Main.UI.Helper;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.UserManagement;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessObjects.UserManagement;
using Ralvenor.VoyagerLibrary.Common;
using System.Text.RegularExpressions;

namespace SybeNix.Main.UI.TestUnitsAndCases.TestCases
{
    public partial class TestCaseReviewControl : ExtendedUserControlBase
    {
        /// <summary>
        /// Set by state or group edits and cleared by fillData; Store writes back only when it is
        /// true.
        /// </summary>
        private bool _anythingChanged;
        private bool _initialized;
        private bool _isInitializedFromExternal;
        private TestCase _testCase;
        /// <summary>
        /// Zero or less means no group is chosen; this also hides the group combo box's second
        /// button.
        /// </summary>
        private int _userGroupID; 

        public TestCaseReviewControl()
        {
            InitializeComponent();

            if (!this.DesignMode)
            {
                this.reviewStateComboBox.Initialize(typeof(TestCaseReviewItemEditState));
            }
        }

        public void Initialize(TestCase elementToEdit)
        {
            _testCase = elementToEdit;

            _isInitializedFromExternal = true;

            UpdateUI();
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            this.reviewHistoryButton.Enabled =
                (!DBObjectBase.IsNullOrEmpty(this._testCase)) &&
                (!string.IsNullOrEmpty(this._testCase.ReviewMostRecentComment));

            // Buttons[1] is the second editor button added in the designer, so it only appears
            // once a group is set.
            this.reviewUserGroupComboBox.Properties.Buttons[1].Visible =
                (_userGroupID > 0);
        }

        private void TestCaseReviewControl_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                if (this.Visible)
                {
                    checkAndInitialize();

                    this.UpdateUI();
                }
            }
        }

        private void checkAndInitialize()
        {
            if (!_initialized)
            {
                // Being shown before Initialize was called is treated as a usage error.
                if (!_isInitializedFromExternal)
                    throw new Exception();

                // Set before filling so the data loads once per control; a later Initialize call
                // updates _testCase but does not reload the editors.
                _initialized = true;

                this.fillData();
            }
        }

        public void Store()
        {
            if (_anythingChanged)
            {
                if (_testCase != null)
                {
                    _testCase.ReviewUserGroupID = _userGroupID;
                    // SelectedValue is cast to the enum the combo box was set up with in the
                    // constructor.
                    _testCase.ReviewItemEditState = 
                        (TestCaseReviewItemEditState)this.reviewStateComboBox.SelectedValue;
                }
            }
        }

        private void fillData()
        {
            if (_testCase != null)
            {
                _userGroupID = _testCase.ReviewUserGroupID;
                fillUserGroup();

                this.reviewStateComboBox.SelectedValue = _testCase.ReviewItemEditState;
                this.mostRecentReviewCommentMemoEdit.Text = string.IsNullOrEmpty(
                    this._testCase.ReviewMostRecentComment) ? string.Empty : this._testCase.ReviewMostRecentComment;

                // Cleared last so that change events raised while the editors are being filled are
                // not counted as user edits.
                _anythingChanged = false;
            }
        }

        private void fillUserGroup()
        {
            // With no group stored, the project's default review group setting is used. The greedy
            // regex captures the last "ID=<digits>" in it; for example, "Reviewers (ID=12)" gives
            // group "ID=12", and stripping "(", "ID=" and ")" leaves "12".
            if (_userGroupID <= 0)
            {
                string defaultGroup =
                    Host.Current.CurrentProject.Settings.DefaultReviewUserGroup;

                // ID fetchen
                if (!string.IsNullOrEmpty(defaultGroup))
                {
                    var regex = new Regex(@".*(ID=[0-9]+)");
                    var match = regex.Match(defaultGroup);
                    string idString = match.Groups[match.Groups.Count - 1].Value;
                    idString = idString.Replace("(", string.Empty).Replace("ID=", string.Empty).Replace(")", string.Empty);

                    _userGroupID = ConvertHelper.ToInt32(idString);
                }
            }

            // An unknown ID leaves the combo box text empty.
            var userGroup = Host.Current.CurrentProject.UserManager.GetUserGroupByID(_userGroupID);

            this.reviewUserGroupComboBox.Text = (userGroup == null) ?
                string.Empty : userGroup.Name;
        }

        private void reviewHistoryButton_Click(object sender, EventArgs e)
        {
            using (var textForm = new TextBoxForm())
            {
                // The whole review history is built from the test case and shown read-only in a
                // modal dialog titled with the button's text.
                var controller = new TestCaseReviewController();
                string review = controller.CreateFullReview(this._testCase);

                textForm.Initialize(review, this.reviewHistoryButton.Text);
                textForm.UseNonProportionalFont = false;
                textForm.ShowDialog(this);
            }
        }

        private void reviewStateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._anythingChanged = true;
        }

        private void reviewUserGroupComboBox_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The ellipsis button opens the group picker preselected with the current group; only
            // OK adopts the choice.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
            {
                using (var form = new UserGroupSelectionForm())
                {
                    var userGroup = Host.Current.CurrentProject.UserManager.GetUserGroupByID(_userGroupID);
                    form.Initialize(userGroup, null);

                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        userGroup = form.SelectedUserGroup;

                        _userGroupID = userGroup.ID;
                        fillUserGroup();

                        UpdateUI();

                        _anythingChanged = true;
                    }
                }
            }
            else if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                // Clearing calls fillUserGroup again, which refills the project's default group if
                // one is configured, so the result may not stay empty.
                _userGroupID = 0;
                fillUserGroup();

                UpdateUI();

                _anythingChanged = true;
            }
            else
                throw new Exception();
        }
    }
}
