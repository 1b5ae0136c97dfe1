/*
 * A WinForms user control that shows and edits a reviewable item's review state and review user
 * group, plus static helpers that open such an item for editing and record its review-state
 * changes around a store. The control receives its item through Initialize, fills its editors the
 * first time it becomes visible, tracks edits in a change flag, and writes the group and state
 * back to the item only when Store is called. Around storing an item, HandleBeforeStore captures
 * the state first, and HandleAfterStore then writes a ReviewItem history record, sends the e-mails
 * configured for that state move and asks the UI to refresh the review display.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors.Controls;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomComboBoxEdit;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomMemoEdit;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedControl;
using SybeNix.Main.Properties;
using SybeNix.Main.UserManagement;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.EMails;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.ActionControllers;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.Reviews;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using TestCaseEditHelper = SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestUnitsAndCases.EditHelper;
using ReqChapterEditHelper = SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Requirements.EditHelper;

namespace SybeNix.Main.Reviews {
    /// <summary>
    /// Edits the review state and the review user group of a reviewable item.
    /// </summary>
    public class ItemReviewControl : ExtendedUserControlBase {
        private bool _allowEdit;
        /// <summary>
        /// Store writes back only while this is true; it is set by the state selection event, by
        /// both group buttons and by fillData.
        /// </summary>
        private bool _anythingChanged;
        private bool _initialized;
        /// <summary>
        /// Set by Initialize; checkAndInitialize throws on first show if this is still false.
        /// </summary>
        private bool _isInitializedFromExternal;
        private IReviewable _reviewable;
        /// <summary>
        /// Working copy of the item's group ID, with 0 or less meaning no group; it reaches the
        /// item only in Store.
        /// </summary>
        private int _userGroupID;
        private System.ComponentModel.IContainer components;
        private MyLabelControl label2;
        private MyLabelControl labelControl1;
        private EnumComboBox reviewStateComboBox;
        private MyLabelControl labelControl2;
        private MyMemoEdit mostRecentReviewCommentMemoEdit;
        private MySimpleButton reviewHistoryButton;
        private MyComboBoxEdit reviewUserGroupComboBox;

        public ItemReviewControl() {
            _allowEdit = true;
            InitializeComponent();

            // The state choices depend on the project's review setting, and the two branches
            // differ only in the states array passed.
            if (!DesignMode) {
                if (MainHost.Current.CurrentProject.Settings.ReviewSettings.AllowUsageOfUnreviewedItems) {
                    reviewStateComboBox.Initialize(typeof(ReviewItemState), null, new Enum[0]);
                } else {
                    reviewStateComboBox.Initialize(
                        typeof(ReviewItemState),
                        null,
                        new Enum[] {
                            ReviewItemState.Approved,
                            ReviewItemState.Unreviewed,
                            ReviewItemState.InReview
                        });
                }
            }
        }

        /// <summary>
        /// The setter calls UpdateUI, so a change enables or disables the editors at once.
        /// </summary>
        public bool AllowEdit {
            private get {
                return _allowEdit;
            }
            set {
                _allowEdit = value;
                UpdateUI();
            }
        }

        /// <summary>
        /// Must be called before the control is first shown; the editors are not filled here but on
        /// first visibility.
        /// </summary>
        public void Initialize(IReviewable elementToEdit) {
            _reviewable = elementToEdit;
            _isInitializedFromExternal = true;
            UpdateUI();
        }

        /// <summary>
        /// Editing needs both a writable item and AllowEdit; with no item, writable stays true. The
        /// history button also needs a stored item (ReviewItemID above 0) and a non-empty most
        /// recent comment.
        /// </summary>
        public override void UpdateUI() {
            base.UpdateUI();

            var writable = true;
            if (_reviewable != null) {
                // The reviewable must also be a DBObjectBase, or this cast throws.
                writable = ControlsAreWritable((DBObjectBase)_reviewable);
            }

            reviewStateComboBox.Enabled = writable && AllowEdit;
            reviewUserGroupComboBox.Enabled = writable && AllowEdit;
            reviewHistoryButton.Enabled =
                writable &&
                AllowEdit &&
                _reviewable != null &&
                _reviewable.ReviewItemID > 0 &&
                !string.IsNullOrEmpty(_reviewable.ReviewMostRecentComment);

            // The second editor button is shown only while a group ID is set.
            reviewUserGroupComboBox.Properties.Buttons[1].Visible = _userGroupID > 0;
        }

        /// <summary>
        /// Runs on every visibility change; the fill happens once, but UpdateUI runs each time the
        /// control is shown.
        /// </summary>
        private void TestCaseReviewControl_VisibleChanged(object sender, EventArgs e) {
            if (!DesignMode && Visible) {
                checkAndInitialize();
                UpdateUI();
            }
        }

        /// <summary>
        /// A later Initialize with another item replaces _reviewable but does not refill the
        /// editors, because _initialized stays true.
        /// </summary>
        private void checkAndInitialize() {
            if (!_initialized) {
                if (!_isInitializedFromExternal) {
                    throw new Exception();
                }

                _initialized = true;
                fillData();
            }
        }

        /// <summary>
        /// Does nothing unless something changed and an item is set. Every write clears the most
        /// recent comment, and the starter user is recorded only on a move into InReview from
        /// another state.
        /// </summary>
        public void Store() {
            if (_anythingChanged && _reviewable != null) {
                _reviewable.ReviewUserGroupID = _userGroupID;
                _reviewable.ReviewMostRecentComment = null;

                var state = (ReviewItemState)reviewStateComboBox.SelectedValue;
                if (state == ReviewItemState.InReview && _reviewable.ReviewState != ReviewItemState.InReview) {
                    _reviewable.ReviewStarterUserID = MainHost.Current.CurrentProject.Settings.CurrentUser.ID;
                }

                _reviewable.ReviewState = state;
            }
        }

        /// <summary>
        /// The item's group ID is copied first so fillUserGroup can replace it with the default
        /// group before the text is shown.
        /// </summary>
        private void fillData() {
            if (_reviewable != null) {
                var reviewable = _reviewable;

                _userGroupID = reviewable.ReviewUserGroupID;
                var userGroupChanged = fillUserGroup();

                reviewStateComboBox.SelectedValue = reviewable.ReviewState;
                // A null or empty comment is shown as an empty string.
                mostRecentReviewCommentMemoEdit.Text =
                    string.IsNullOrEmpty(reviewable.ReviewMostRecentComment)
                        ? string.Empty
                        : reviewable.ReviewMostRecentComment;

                // Assigned after the selection above, so any change flag set while filling is
                // overwritten. It is true only when filling replaced the item's group ID, so a
                // group filled in here (such as the default one) is stored even if the user edits
                // nothing.
                _anythingChanged = userGroupChanged && _userGroupID != reviewable.ReviewUserGroupID;
            }
        }

        /// <summary>
        /// Returns whether the shown group text changed, which fillData uses to decide whether a
        /// default group must be stored.
        /// </summary>
        private bool fillUserGroup() {
            if (_userGroupID <= 0) {
                var defaultGroup = MainHost.Current.CurrentProject.Settings.ReviewSettings.DefaultReviewUserGroup;
                if (!string.IsNullOrEmpty(defaultGroup)) {
                    // The greedy ".*" makes the group capture the last "ID=" with digits, e.g.
                    // "Reviewers (ID=12)" gives "ID=12", then "12", then 12.
                    var regex = new Regex(".*(ID=[0-9]+)");
                    var match = regex.Match(defaultGroup);

                    var id = match.Groups[match.Groups.Count - 1].Value;
                    id = id.Replace("(", string.Empty).Replace("ID=", string.Empty).Replace(")", string.Empty);

                    _userGroupID = ConvertHelper.ToInt32(id);
                }
            }

            // Change is judged by the displayed name, not the ID: "" before and "Reviewers" after
            // returns true; an unknown ID shows an empty text.
            var textBefore = reviewUserGroupComboBox.Text;

            var userGroup = MainHost.Current.CurrentProject.UserManager.GetUserGroupByID(_userGroupID);
            reviewUserGroupComboBox.Text = userGroup == null ? string.Empty : userGroup.Name;

            var textAfter = reviewUserGroupComboBox.Text;
            return textBefore != textAfter;
        }

        /// <summary>
        /// Builds the whole review history text and shows it in a modal text form titled with the
        /// button's caption.
        /// </summary>
        private void reviewHistoryButton_Click(object sender, EventArgs e) {
            using (var form = new TextBoxForm()) {
                form.Initialize(new ReviewController().CreateFullReview(_reviewable), reviewHistoryButton.Text);
                form.UseNonProportionalFont = false;
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Fires for programmatic selections too, including the one in fillData, which then
        /// overwrites this flag.
        /// </summary>
        private void reviewStateComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            _anythingChanged = true;
        }

        /// <summary>
        /// Ellipsis opens the group selection dialog preset to the current group, and OK takes the
        /// chosen group's ID. Delete clears the group to 0. Any other button kind throws.
        /// </summary>
        private void reviewUserGroupComboBox_ButtonClick(object sender, ButtonPressedEventArgs e) {
            if (e.Button.Kind == ButtonPredefines.Ellipsis) {
                using (var form = new UserGroupSelectionForm()) {
                    var userGroup = MainHost.Current.CurrentProject.UserManager.GetUserGroupByID(_userGroupID);
                    form.Initialize(userGroup, null);

                    if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                        userGroup = form.SelectedUserGroup;
                        _userGroupID = userGroup.ID;

                        fillUserGroup();
                        UpdateUI();

                        _anythingChanged = true;
                    }
                }
            } else if (e.Button.Kind == ButtonPredefines.Delete) {
                _userGroupID = 0;
                fillUserGroup();
                UpdateUI();

                _anythingChanged = true;
            } else {
                throw new Exception();
            }
        }

        /// <summary>
        /// Disposes the designer container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fonts, texts and layout come from the resource file under keys named after each control;
        /// the control itself uses TestCaseReviewControl in its Name and keys, so the resource file
        /// must match these names.
        /// </summary>
        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemReviewControl));
            label2 = new MyLabelControl();
            labelControl1 = new MyLabelControl();
            reviewStateComboBox = new EnumComboBox();
            labelControl2 = new MyLabelControl();
            mostRecentReviewCommentMemoEdit = new MyMemoEdit();
            reviewHistoryButton = new MySimpleButton();
            reviewUserGroupComboBox = new MyComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)mostRecentReviewCommentMemoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)reviewUserGroupComboBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // label2
            // 
            label2.Appearance.Font = (System.Drawing.Font)resources.GetObject("label2.Appearance.Font");
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl1.Appearance.Font");
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // reviewStateComboBox
            // 
            resources.ApplyResources(reviewStateComboBox, "reviewStateComboBox");
            reviewStateComboBox.Appearance.Font = (System.Drawing.Font)resources.GetObject("reviewStateComboBox.Appearance.Font");
            reviewStateComboBox.Appearance.Options.UseFont = true;
            reviewStateComboBox.Name = "reviewStateComboBox";
            reviewStateComboBox.SelectedIndexChanged += reviewStateComboBox_SelectedIndexChanged;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl2.Appearance.Font");
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            // 
            // mostRecentReviewCommentMemoEdit
            // 
            resources.ApplyResources(mostRecentReviewCommentMemoEdit, "mostRecentReviewCommentMemoEdit");
            mostRecentReviewCommentMemoEdit.Name = "mostRecentReviewCommentMemoEdit";
            mostRecentReviewCommentMemoEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("mostRecentReviewCommentMemoEdit.Properties.Appearance.Font");
            mostRecentReviewCommentMemoEdit.Properties.Appearance.Options.UseFont = true;
            mostRecentReviewCommentMemoEdit.Properties.NullValuePrompt = resources.GetString("mostRecentReviewCommentMemoEdit.Properties.NullValuePrompt");
            mostRecentReviewCommentMemoEdit.Properties.ReadOnly = true;
            // 
            // reviewHistoryButton
            // 
            resources.ApplyResources(reviewHistoryButton, "reviewHistoryButton");
            reviewHistoryButton.Appearance.Font = (System.Drawing.Font)resources.GetObject("reviewHistoryButton.Appearance.Font");
            reviewHistoryButton.Appearance.Options.UseFont = true;
            reviewHistoryButton.Name = "reviewHistoryButton";
            reviewHistoryButton.WantDrawFocusRectangle = true;
            reviewHistoryButton.Click += reviewHistoryButton_Click;
            // 
            // reviewUserGroupComboBox
            // 
            resources.ApplyResources(reviewUserGroupComboBox, "reviewUserGroupComboBox");
            reviewUserGroupComboBox.Name = "reviewUserGroupComboBox";
            reviewUserGroupComboBox.Properties.AllowFocused = false;
            reviewUserGroupComboBox.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("reviewUserGroupComboBox.Properties.Appearance.Font");
            reviewUserGroupComboBox.Properties.Appearance.Options.UseFont = true;
            reviewUserGroupComboBox.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(),
                new EditorButton((ButtonPredefines)resources.GetObject("reviewUserGroupComboBox.Properties.Buttons"))
            });
            reviewUserGroupComboBox.Properties.DropDownRows = 20;
            reviewUserGroupComboBox.Properties.NullValuePrompt = resources.GetString("reviewUserGroupComboBox.Properties.NullValuePrompt");
            reviewUserGroupComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            reviewUserGroupComboBox.ButtonClick += reviewUserGroupComboBox_ButtonClick;
            // 
            // TestCaseReviewControl
            // 
            Appearance.Font = (System.Drawing.Font)resources.GetObject("TestCaseReviewControl.Appearance.Font");
            Appearance.Options.UseFont = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(reviewUserGroupComboBox);
            Controls.Add(reviewHistoryButton);
            Controls.Add(mostRecentReviewCommentMemoEdit);
            Controls.Add(reviewStateComboBox);
            Controls.Add(labelControl1);
            Controls.Add(labelControl2);
            Controls.Add(label2);
            Name = "TestCaseReviewControl";
            resources.ApplyResources(this, "$this");
            VisibleChanged += TestCaseReviewControl_VisibleChanged;
            ((System.ComponentModel.ISupportInitialize)mostRecentReviewCommentMemoEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)reviewUserGroupComboBox.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// Holds the review state of an item before it is stored.
    /// </summary>
    public sealed class ReviewBeforeStoreResult {
        /// <summary>
        /// Null when review was disabled at capture time. HandleAfterStore then treats the state as
        /// changed and records the enum's default value as the previous state.
        /// </summary>
        public ReviewItemState? BeforeState {
            get;
            set;
        }
    }

    /// <summary>
    /// A test case opens read-only when the user may view but not edit it; a requirement chapter
    /// opens only when the user may both view and edit it. Any other type throws with its type name
    /// in the message.
    /// </summary>
    internal static class ReviewEditHelper {
        public static void EditReviewable(IReviewable reviewable) {
            var testCase = reviewable as TestCase;
            var reqChapter = reviewable as ReqChapter;
            var project = MainHost.Current.CurrentProject;

            if (testCase != null) {
                var controller = new TestCaseUserActionsController(project, project.Settings.CurrentUser);
                if (controller.CanViewTestCase(testCase)) {
                    TestCaseEditHelper.EditTestCaseSimple(testCase, !controller.CanEditTestCase(testCase));
                }
            } else if (reqChapter != null) {
                var controller = new ReqChapterUserActionsController(project, project.Settings.CurrentUser);
                if (controller.CanViewReqChapter(reqChapter) && controller.CanEditReqChapter(reqChapter)) {
                    ReqChapterEditHelper.EditReqChapterSimple(reqChapter);
                }
            } else {
                throw new Exception(string.Format(Resources.UnknownReviewableType, reviewable.GetType()));
            }
        }
    }

    internal static class ReviewStoreHelper {
        /// <summary>
        /// Call before the item is stored and pass the result to HandleAfterStore afterwards.
        /// </summary>
        public static ReviewBeforeStoreResult HandleBeforeStore(IReviewable reviewable) {
            var result = new ReviewBeforeStoreResult();

            if (MainHost.Current.CurrentProject.Settings.ReviewSettings.EnableReview) {
                result.BeforeState = reviewable.ReviewState;
            }

            return result;
        }

        /// <summary>
        /// Returns early when review is disabled or the state is unchanged. Otherwise it adds one
        /// history record, sends the matching e-mails and refreshes the review display, in that
        /// order.
        /// </summary>
        public static void HandleAfterStore(IReviewable reviewable, ReviewBeforeStoreResult beforeStoreResult) {
            var project = MainHost.Current.CurrentProject;
            var currentUser = project.Settings.CurrentUser;

            if (!project.Settings.ReviewSettings.EnableReview) {
                return;
            }

            // With a null result this check is skipped, so a record is written whose previous and
            // new states are equal.
            if (beforeStoreResult != null && reviewable.ReviewState == beforeStoreResult.BeforeState) {
                return;
            }

            var reviewItem = new ReviewItem {
                ObjectID = reviewable.ReviewItemID,
                ObjectType = reviewable.ReviewItemTableName
            };

            reviewItem.PreviousReviewState =
                beforeStoreResult != null
                    ? beforeStoreResult.BeforeState.GetValueOrDefault()
                    : reviewable.ReviewState;
            reviewItem.ReviewState = reviewable.ReviewState;
            reviewItem.ReviewComment = null;
            // Local time, not UTC.
            reviewItem.ReviewDate = DateTime.Now;
            reviewItem.ReviewUserID = currentUser.ID;
            reviewItem.OwningManager = ((DBObjectBase)reviewable).OwningManager;
            reviewItem.Store(null);

            // The e-mails listed for this move go to the members of the item's review group, read
            // only when an e-mail is listed.
            var infos = project.Settings.ReviewSettings.TriggerEMailInfos.Where(info =>
                info.FromState == reviewItem.PreviousReviewState && info.ToState == reviewItem.ReviewState).ToArray();
            // Computed once and shared by every e-mail; blank addresses are dropped and the rest
            // trimmed.
            var receivers = infos.Length == 0 ? null : project.UserManager.GetUsersOfUserGroup(project.UserManager.GetUserGroupByID(reviewable.ReviewUserGroupID))
                .Where(user => !string.IsNullOrWhiteSpace(user.EMail)).Select(user => user.EMail.Trim()).ToArray();
            // Each matching configured e-mail gets its own sending controller, with placeholders
            // filled from the reviewed item.
            foreach (var info in infos) {
                new EMailSendingController(project, currentUser, MainHost.Current).SendEMailMessages(new EMailInformation {
                    MessageSubject = info.Subject,
                    MessageBody = info.Body,
                    ReceiverEMailAddresses = receivers,
                    EMailPlaceholderReplacer = new DefaultEMailPlaceholderReplacer((DBObjectBase)reviewable)
                });
            }

            // Runs after every recorded change, whether or not any e-mail was sent.
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.RefreshReviewDisplay, IterateKind.Linear);
        }
    }
}
