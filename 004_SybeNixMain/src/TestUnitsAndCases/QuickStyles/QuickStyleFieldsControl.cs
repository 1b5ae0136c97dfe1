/*
 * Shows the fields of one quick style in a flat tree list and lets the user add, edit, delete and
 * reorder them, persisting each change at once through the field objects themselves. A host calls
 * Initialize once with the style and an input/output flag. The list is filled lazily the first
 * time the control becomes visible, and only with fields whose IsForInput matches that flag. Every
 * handler ends in UpdateUI, which sets each button's enabled state from AllowNew, AllowEdit and
 * the current selection, then raises ReallyNeedUpdateUI so the host can refresh its own state.
 * BeforeNew and AfterNew let the host react around the creation of a field.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MoreLinq;
using System;
using System.Linq;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.UI.TestUnitsAndCases.QuickStyles;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;

namespace SybeNix.Main.TestUnitsAndCases.QuickStyles
{
    /// <summary>
    /// User control that lists the input or output fields of a quick style. Every list node's Tag
    /// holds the QuickStyleField it shows, and the edit, delete and move handlers read the field
    /// back from there.
    /// </summary>
    public class QuickStyleFieldsControl
          : ExtendedUserControlBase
    {
        /// <summary>
        /// Gates the edit, delete and move buttons in UpdateUI; changing it through AllowEdit
        /// refreshes them at once.
        /// </summary>
        private bool _allowEdit;
        private bool _allowNew;
        /// <summary>
        /// Set once the tree has been filled from the style; after that, nodes are added and
        /// removed one by one instead of being rebuilt.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Set by the first Initialize call. Later calls to Initialize are ignored, and HasRows
        /// reports false until this is set.
        /// </summary>
        private bool _isInitializedFromExternal;
        /// <summary>
        /// Set during a move so that UpdateUI skips the button refresh and the ReallyNeedUpdateUI
        /// event until the reorder has finished.
        /// </summary>
        private bool _omitUpdate;
        private QuickStyle _style;
        /// <summary>
        /// Chooses which of the style's fields are shown: only those whose IsForInput equals this
        /// value.
        /// </summary>
        private bool _forInput;
        /// <summary>
        /// Reentrancy guard for UpdateUI, so that a nested call, for example from a
        /// ReallyNeedUpdateUI handler, returns at once instead of recursing.
        /// </summary>
        private bool _inside;

        private System.ComponentModel.IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonEdit;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonDelete;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonNew;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonMoveDown;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonMoveUp;
        private ExtendedTreeListControl quickStyleFieldsTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn typeTreeListColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

        public QuickStyleFieldsControl ()
        {
            InitializeComponent ();
        }

        /// <summary>
        /// Enables the New button; the setter refreshes the buttons straight away.
        /// </summary>
        public bool AllowNew
        {
            get => _allowNew;
            set
            {
                _allowNew = value;
                UpdateUI ();
            }
        }

        /// <summary>
        /// Enables the Edit, Delete, Move Up and Move Down buttons, together with the selection
        /// rules in UpdateUI.
        /// </summary>
        public bool AllowEdit
        {
            get => _allowEdit;
            set
            {
                _allowEdit = value;
                UpdateUI ();
            }
        }

        /// <summary>
        /// Reports whether any matching field exists, even before the list has been filled. Before
        /// Initialize it is always false. After the first fill it counts tree nodes, so unsaved
        /// removals and additions are reflected. Before that fill it counts the style's fields
        /// whose IsForInput matches the flag.
        /// </summary>
        public bool HasRows
        {
            get
            {
                if (!_isInitializedFromExternal)
                {
                    return false;
                }
                if (_initialized)
                {
                    return quickStyleFieldsTreeList.Nodes.Count > 0;
                }
                return _style.Fields.Any(x => _forInput == x.IsForInput);
            }
        }

        /// <summary>
        /// Raised when New is clicked, before the field is created and before the dialog opens, so
        /// it fires even if the user later cancels.
        /// </summary>
        public event EventHandler BeforeNew;

        private void OnBeforeNew (EventArgs args)
        {
            BeforeNew?.Invoke(this, args);
        }

        /// <summary>
        /// Raised at the end of every UpdateUI that is not suppressed by a move in progress or by
        /// reentrancy.
        /// </summary>
        public event EventHandler ReallyNeedUpdateUI;

        /// <summary>
        /// Raised only after a new field has been stored, added to the list and selected.
        /// </summary>
        public event EventHandler AfterNew;

        private void OnAfterNew (EventArgs args)
        {
            AfterNew?.Invoke(this, args);
        }

        /// <summary>
        /// Binds the control to a style and a direction. Only the first call has an effect. It
        /// clears any nodes but does not fill the list; that happens on first visibility. Because
        /// of this, Initialize must run before the control first becomes visible.
        /// </summary>
        public void Initialize (QuickStyle style, bool forInput)
        {
            if (!_isInitializedFromExternal)
            {
                _style = style;
                _forInput = forInput;
                quickStyleFieldsTreeList.Nodes.Clear();
                _isInitializedFromExternal = true;
                UpdateUI ();
            }
        }

        /// <summary>
        /// Appends the field as a root-level node, since the parent is null, so the list stays
        /// flat. The two-slot array holds the name and type columns, and the updater fills both in
        /// and stores the field in the node's Tag.
        /// </summary>
        private TreeListNode addQuickStyleFieldToList (QuickStyleField quick)
        {
            var item = quickStyleFieldsTreeList.AppendNode(new object[2], null, quick);
            updateQuickStyleFieldInList(item, quick);
            return item;
        }

        /// <summary>
        /// Writes the field's name and its user-readable type into columns 0 and 1 and keeps the
        /// field in Tag. It is used both for new nodes and to refresh a node after an edit.
        /// </summary>
        private static void updateQuickStyleFieldInList (TreeListNode item, QuickStyleField permission)
        {
            item[0] = permission.Name;
            item[1] = permission.UserReadableFieldType;

            item.Tag = permission;
        }

        /// <summary>
        /// Recomputes which buttons are enabled. The base update always runs, but the button logic
        /// and the event are skipped while _omitUpdate is set.
        /// </summary>
        public override void UpdateUI ()
        {
            if (_inside)
            {
                return;
            }

            _inside = true;
            base.UpdateUI();

            if (!_omitUpdate)
            {
                // Every node is at root level, so the total count equals the number of rows and
                // the last row's index is total - 1.
                var total = quickStyleFieldsTreeList.TotalNodeCount;

                // Edit works on exactly one field, so it needs a single selected node.
                buttonEdit.Enabled = AllowEdit
                                     && quickStyleFieldsTreeList.Selection.Count == 1;

                buttonNew.Enabled = AllowNew;

                // Delete accepts any non-empty selection, since the delete handler loops over
                // every selected node.
                buttonDelete.Enabled = AllowEdit
                                       && quickStyleFieldsTreeList.Selection.Count > 0;

                // With three rows, selecting index 0 disables Move Up, because 0 > 0 is false.
                buttonMoveUp.Enabled = AllowEdit
                                       && quickStyleFieldsTreeList.Selection.Count == 1
                                       && quickStyleFieldsTreeList.Selection[0].GetIndex(quickStyleFieldsTreeList) > 0;

                // With three rows, total is 3, so selecting index 2 disables Move Down because 2 <
                // 2 is false, while index 1 enables it.
                buttonMoveDown.Enabled = AllowEdit
                                         && quickStyleFieldsTreeList.Selection.Count == 1
                                         && quickStyleFieldsTreeList.Selection[0].GetIndex(quickStyleFieldsTreeList) < total - 1;

                ReallyNeedUpdateUI?.Invoke(this, EventArgs.Empty);
            }

            _inside = false;
        }

        /// <summary>
        /// A double-click on a selected row goes through the Edit button's click, reusing its
        /// dialog and store logic.
        /// </summary>
        private void quickStyleFieldsListView_DoubleClick (object sender, EventArgs e)
        {
            if (quickStyleFieldsTreeList.Selection.Count > 0)
            {
                buttonEdit.PerformClick();
            }
        }

        /// <summary>
        /// Outside the designer, hooks the host form's Closing event and sets the initial button
        /// states.
        /// </summary>
        private void QuickStyleFieldsControl_Load (object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                var form = FindForm();
                if (form != null)
                {
                    form.Closing += QuickStyleFieldsControl_Closing;
                }
                UpdateUI ();
            }
        }

        private void QuickStyleFieldsControl_Closing (object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Creates a field through the current project's quick manager and attaches it to this
        /// style. The field is stored and shown only if the dialog returns OK; on cancel it is
        /// neither stored nor added to the list.
        /// </summary>
        private void buttonNew_Click (object sender, EventArgs e)
        {
            OnBeforeNew(EventArgs.Empty);
            var quickStyleField = MainHost.Current.CurrentProject.QuickManager.CreateNewQuickStyleField();
            quickStyleField.QuickStyle = _style;
            using (var formOptions = new QuickStyleFieldEditForm())
            {
                formOptions.Initialize(quickStyleField, _forInput);
                if (formOptions.ShowDialog(this) == DialogResult.OK)
                {
                    // Order positions are ensured both before the new field is stored and again
                    // after its node is appended, so that the new row also gets a position.
                    quickStyleFieldsTreeList.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager,
                        null);
                    quickStyleField.Store();
                    var item = addQuickStyleFieldToList(quickStyleField);
                    UpdateUI ();
                    quickStyleFieldsTreeList.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager,
                        null);
                    // Selecting the new node raises the selection events, which refresh the
                    // buttons for it.
                    item.SelectNode(quickStyleFieldsTreeList);
                    OnAfterNew(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Assumes exactly one node is selected, which UpdateUI enforces by enabling Edit only
        /// then.
        /// </summary>
        private void buttonEdit_Click (object sender, EventArgs e)
        {
            var item = quickStyleFieldsTreeList.Selection[0];
            var quickStyleField = (QuickStyleField) item.Tag;
            // The dialog edits a clone, so that cancelling leaves the original untouched. Only on
            // OK is the clone copied back, the field stored, and its row text refreshed.
            var quickStyleFieldClone = (QuickStyleField) quickStyleField.Clone ();
            using (var formOptions = new QuickStyleFieldEditForm())
            {
                formOptions.Initialize(quickStyleFieldClone, _forInput);
                if (formOptions.ShowDialog(this) == DialogResult.OK)
                {
                    quickStyleField.CopyFrom(quickStyleFieldClone, AttributeMaterialization.AfterLoad);
                    quickStyleField.Store();
                    updateQuickStyleFieldInList(item, quickStyleField);
                    UpdateUI ();
                }
            }
        }

        private void buttonDelete_Click (object sender, EventArgs e)
        {
            // Asks for confirmation with No as the default button. The caption includes only the
            // application's major version number.
            var result = MyMessageBox.Show(new MyMessageBoxInformation
                                           {
                                               Owner         = this,
                                               Text          = Properties.Resources.ConfirmDeleteQuickStyleFields,
                                               Caption       = string.Format("SybeNix Management {0}",
                                                   AppVersion.AppVersionInfo.Version.Major),
                                               Buttons       = MessageBoxButtons.YesNo,
                                               Icon          = MessageBoxIcon.Question,
                                               DefaultButton = MessageBoxDefaultButton.Button2
                                           }
                                           .SetButtonText(DialogResult.Yes, Properties.Resources.SR_Delete)
                                           .SetButtonText(DialogResult.No, Properties.Resources.SR_Cancel));
            if (result == DialogResult.Yes)
            {
                // Copies the selection before looping, because removing nodes changes the list's
                // live Selection while it is being walked.
                var extendedSelection = new TreeListMultiSelection(quickStyleFieldsTreeList);
                extendedSelection.Add(quickStyleFieldsTreeList.Selection);
                foreach (TreeListNode item in extendedSelection)
                {
                    var quickStyleField = (QuickStyleField) item.Tag;
                    // Each field is deleted from storage first, and only then is its node removed
                    // from the list.
                    quickStyleField.Delete();
                    quickStyleFieldsTreeList.Nodes.Remove(item);
                }

                UpdateUI ();
            }
        }

        /// <summary>
        /// Each time the control becomes visible outside the designer, it fills the list if it has
        /// not been filled yet and then refreshes the buttons.
        /// </summary>
        private void QuickStyleFieldsControl_VisibleChanged (object sender, EventArgs e)
        {
            if (!DesignMode && Visible)
            {
                checkAndInitialize();
                UpdateUI ();
            }
        }

        /// <summary>
        /// Fills the list once from the style's fields that match the input/output flag, keeping
        /// the style's order. It relies on _style having been set by Initialize.
        /// </summary>
        private void checkAndInitialize ()
        {
            if (!_initialized)
            {
                _initialized = true;
                _style.Fields.Where(x => _forInput == x.IsForInput).ForEach(f => addQuickStyleFieldToList(f));
            }
        }

        /// <summary>
        /// Moves the single selected node one row up. Button refreshes are suppressed during the
        /// move, and the finally block clears the flag even if the move throws, so the refresh that
        /// follows always runs.
        /// </summary>
        private void buttonMoveUp_Click (object sender, EventArgs e)
        {
            _omitUpdate = true;
            try
            {
                // Order positions are ensured before the move and again after it, so that both
                // rows have positions once they swap.
                quickStyleFieldsTreeList.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager,
                    null);
                quickStyleFieldsTreeList.MoveItemUpByOne(quickStyleFieldsTreeList.Selection[0]);
                quickStyleFieldsTreeList.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager,
                    null);
            }
            finally
            {
                _omitUpdate = false;
            }
            UpdateUI ();
        }

        /// <summary>
        /// Same as Move Up but one row down. Move Down is enabled only when the selected row is not
        /// the last one.
        /// </summary>
        private void buttonMoveDown_Click (object sender, EventArgs e)
        {
            _omitUpdate = true;
            try
            {
                quickStyleFieldsTreeList.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager,
                    null);
                quickStyleFieldsTreeList.MoveItemDownByOne(quickStyleFieldsTreeList.Selection[0]);
                quickStyleFieldsTreeList.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager,
                    null);
            }
            finally
            {
                _omitUpdate = false;
            }
            UpdateUI ();
        }

        /// <summary>
        /// Focus and selection changes both refresh the buttons, because every enable rule depends
        /// on the selection.
        /// </summary>
        private void quickStyleFieldsTreeList_FocusedNodeChanged (object sender, FocusedNodeChangedEventArgs e)
        {
            UpdateUI ();
        }

        private void quickStyleFieldsTreeList_SelectionChanged (object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Releases the designer's component container when disposing, then the base control.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It creates the five buttons and the two-column tree list, wires
        /// their events, and loads texts, fonts and images from resources.
        /// </summary>
        private void InitializeComponent ()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickStyleFieldsControl));
            this.buttonEdit = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonDelete = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonNew = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonMoveDown = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonMoveUp = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.quickStyleFieldsTreeList = new ExtendedTreeListControl();
            this.nameTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.typeTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize) (this.quickStyleFieldsTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEdit
            // 
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("buttonEdit.Appearance.Font")));
            this.buttonEdit.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject("buttonEdit.Appearance.GradientMode")));
            this.buttonEdit.Appearance.Image = ((System.Drawing.Image) (resources.GetObject("buttonEdit.Appearance.Image")));
            this.buttonEdit.Appearance.Options.UseFont = true;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.WantDrawFocusRectangle = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("buttonDelete.Appearance.Font")));
            this.buttonDelete.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject("buttonDelete.Appearance.GradientMode")));
            this.buttonDelete.Appearance.Image = ((System.Drawing.Image) (resources.GetObject("buttonDelete.Appearance.Image")));
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.WantDrawFocusRectangle = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonNew
            // 
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("buttonNew.Appearance.Font")));
            this.buttonNew.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject("buttonNew.Appearance.GradientMode")));
            this.buttonNew.Appearance.Image = ((System.Drawing.Image) (resources.GetObject("buttonNew.Appearance.Image")));
            this.buttonNew.Appearance.Options.UseFont = true;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.WantDrawFocusRectangle = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonMoveDown
            // 
            resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
            this.buttonMoveDown.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("buttonMoveDown.Appearance.Font")));
            this.buttonMoveDown.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject("buttonMoveDown.Appearance.GradientMode")));
            this.buttonMoveDown.Appearance.Image = ((System.Drawing.Image) (resources.GetObject("buttonMoveDown.Appearance.Image")));
            this.buttonMoveDown.Appearance.Options.UseFont = true;
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.WantDrawFocusRectangle = true;
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // buttonMoveUp
            // 
            resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
            this.buttonMoveUp.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("buttonMoveUp.Appearance.Font")));
            this.buttonMoveUp.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject("buttonMoveUp.Appearance.GradientMode")));
            this.buttonMoveUp.Appearance.Image = ((System.Drawing.Image) (resources.GetObject("buttonMoveUp.Appearance.Image")));
            this.buttonMoveUp.Appearance.Options.UseFont = true;
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.WantDrawFocusRectangle = true;
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // quickStyleFieldsTreeList
            // 
            resources.ApplyResources(this.quickStyleFieldsTreeList, "quickStyleFieldsTreeList");
            this.quickStyleFieldsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nameTreeListColumn,
            this.typeTreeListColumn});
            this.quickStyleFieldsTreeList.Name = "quickStyleFieldsTreeList";
            // The list is read-only, and the column menus are turned off, so all changes go
            // through the buttons and the edit dialog.
            this.quickStyleFieldsTreeList.OptionsBehavior.Editable = false;
            this.quickStyleFieldsTreeList.OptionsLayout.AddNewColumns = false;
            this.quickStyleFieldsTreeList.OptionsMenu.EnableColumnMenu = false;
            this.quickStyleFieldsTreeList.OptionsMenu.EnableFooterMenu = false;
            this.quickStyleFieldsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            // Expand buttons and root lines are hidden because the list holds only root-level
            // nodes.
            this.quickStyleFieldsTreeList.OptionsView.ShowButtons = false;
            this.quickStyleFieldsTreeList.OptionsView.ShowIndicator = false;
            this.quickStyleFieldsTreeList.OptionsView.ShowRoot = false;
            this.quickStyleFieldsTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.quickStyleFieldsTreeList.TreeLevelWidth = 12;
            this.quickStyleFieldsTreeList.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.quickStyleFieldsTreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.quickStyleFieldsTreeList_FocusedNodeChanged);
            this.quickStyleFieldsTreeList.SelectionChanged += new System.EventHandler(this.quickStyleFieldsTreeList_SelectionChanged);
            this.quickStyleFieldsTreeList.DoubleClick += new System.EventHandler(this.quickStyleFieldsListView_DoubleClick);
            // 
            // nameTreeListColumn
            // 
            resources.ApplyResources(this.nameTreeListColumn, "nameTreeListColumn");
            this.nameTreeListColumn.FieldName = "Name";
            this.nameTreeListColumn.Name = "nameTreeListColumn";
            this.nameTreeListColumn.OptionsColumn.AllowEdit = false;
            this.nameTreeListColumn.OptionsColumn.AllowFocus = false;
            // Sorting is disabled on both columns, so the rows stay in the order that the move
            // buttons manage.
            this.nameTreeListColumn.OptionsColumn.AllowSort = false;
            // 
            // typeTreeListColumn
            // 
            resources.ApplyResources(this.typeTreeListColumn, "typeTreeListColumn");
            this.typeTreeListColumn.FieldName = "Type";
            this.typeTreeListColumn.Name = "typeTreeListColumn";
            this.typeTreeListColumn.OptionsColumn.AllowEdit = false;
            this.typeTreeListColumn.OptionsColumn.AllowFocus = false;
            this.typeTreeListColumn.OptionsColumn.AllowSort = false;
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // QuickStyleFieldsControl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font) (resources.GetObject("QuickStyleFieldsControl.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode) (resources.GetObject("QuickStyleFieldsControl.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image) (resources.GetObject("QuickStyleFieldsControl.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.quickStyleFieldsTreeList);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonMoveUp);
            this.Controls.Add(this.buttonMoveDown);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonNew);
            this.Name = "QuickStyleFieldsControl";
            // Load sets the initial button state, and VisibleChanged triggers the lazy fill.
            this.Load += new System.EventHandler(this.QuickStyleFieldsControl_Load);
            this.VisibleChanged += new System.EventHandler(this.QuickStyleFieldsControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize) (this.quickStyleFieldsTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
