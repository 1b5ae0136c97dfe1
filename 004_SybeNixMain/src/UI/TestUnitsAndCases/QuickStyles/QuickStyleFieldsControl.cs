/*
 * A WinForms control that shows the fields of one QuickStyle in a two-column tree list (name and
 * readable type) and lets the user add, edit, delete and reorder them. Initialize must run before
 * the control first becomes visible, because the VisibleChanged handler fills the list from the
 * stored style once, and that style is null until Initialize sets it. Each node's Tag holds its
 * QuickStyleField, and every button handler reads and writes through that object before it changes
 * the node. UpdateUI recomputes which buttons are enabled from AllowNew, AllowEdit and the current
 * selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Specialized.MessageBox;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Properties;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Helper.ExtendedTree;

namespace SybeNix.Main.UI.TestUnitsAndCases.QuickStyles
{
public class QuickStyleFieldsControl : ExtendedUserControlBase
{
    private bool _allowEdit;
    private bool _allowNew;
    /// <summary>
    /// Set on the first visible pass, so the list is filled from the style only once, however often
    /// the control is shown.
    /// </summary>
    private bool _initialized;
    /// <summary>
    /// Makes Initialize take effect once: later calls are ignored, even with a different style.
    /// </summary>
    private bool _isInitializedFromExternal;
    /// <summary>
    /// True while a move runs, so UpdateUI calls from selection events in the middle of the move
    /// skip the button logic.
    /// </summary>
    private bool _omitUpdate;
    private QuickStyle _style;
    /// <summary>
    /// Picks which of the style's fields are listed, by matching IsForInput, and is passed on to
    /// the edit form.
    /// </summary>
    private bool _forInput;

    private IContainer components;
    private MySimpleButton buttonEdit;
    private MySimpleButton buttonDelete;
    private MySimpleButton buttonNew;
    private MySimpleButton buttonMoveDown;
    private MySimpleButton buttonMoveUp;
    private ExtendedTreeListControl quickStyleFieldsTreeList;
    private TreeListColumn nameTreeListColumn;
    private TreeListColumn typeTreeListColumn;
    private RepositoryItemCheckEdit repositoryItemCheckEdit1;

    public QuickStyleFieldsControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Setting this refreshes the buttons at once, so it can be set before or after Initialize.
    /// </summary>
    public bool AllowNew
    {
        get { return _allowNew; }
        set
        {
            _allowNew = value;
            UpdateUI();
        }
    }

    public bool AllowEdit
    {
        get { return _allowEdit; }
        set
        {
            _allowEdit = value;
            UpdateUI();
        }
    }

    public event EventHandler BeforeNew;

    private void OnBeforeNew(EventArgs args)
    {
        if (BeforeNew != null)
        {
            BeforeNew(this, args);
        }
    }

    public event EventHandler AfterNew;

    private void OnAfterNew(EventArgs args)
    {
        if (AfterNew != null)
        {
            AfterNew(this, args);
        }
    }

    /// <summary>
    /// Clears the list but adds no nodes; checkAndInitialize fills it when the control becomes
    /// visible.
    /// </summary>
    public void Initialize(QuickStyle style, bool forInput)
    {
        if (!_isInitializedFromExternal)
        {
            _style = style;
            _forInput = forInput;

            quickStyleFieldsTreeList.Nodes.Clear();

            _isInitializedFromExternal = true;
            UpdateUI();
        }
    }

    /// <summary>
    /// Appends a root node (parent null) with two empty cells, then fills them and its Tag through
    /// updateQuickStyleFieldInList.
    /// </summary>
    private TreeListNode addQuickStyleFieldToList(QuickStyleField quick)
    {
        var item = quickStyleFieldsTreeList.AppendNode(
            new object[2],
            null,
            quick);
        updateQuickStyleFieldInList(item, quick);
        return item;
    }

    /// <summary>
    /// Writes the name into column 0 and the readable type into column 1, and points Tag at the
    /// field so later handlers edit that same instance.
    /// </summary>
    private static void updateQuickStyleFieldInList(TreeListNode item, QuickStyleField permission)
    {
        item[0] = permission.Name;
        item[1] = permission.UserReadableFieldType;
        item.Tag = permission;
    }


    public override void UpdateUI()
    {
        base.UpdateUI();
        if (_omitUpdate)
        {
            return;
        }

        // Upper bound for Move Down. With three nodes, index 2 gives 2 < 2, which is false, so
        // Move Down is disabled; index 0 disables Move Up.
        int count = quickStyleFieldsTreeList.TotalNodeCount;
        buttonEdit.Enabled = AllowEdit && quickStyleFieldsTreeList.Selection.Count == 1;
        buttonNew.Enabled = AllowNew;
        // Delete requires AllowEdit; any non-empty selection then enables it.
        buttonDelete.Enabled = AllowEdit && quickStyleFieldsTreeList.Selection.Count > 0;
        buttonMoveUp.Enabled = AllowEdit && quickStyleFieldsTreeList.Selection.Count == 1
                               && quickStyleFieldsTreeList.Selection[0].GetIndex(quickStyleFieldsTreeList) > 0;
        buttonMoveDown.Enabled = AllowEdit && quickStyleFieldsTreeList.Selection.Count == 1
                                 &&
                                 quickStyleFieldsTreeList.Selection[0].GetIndex(quickStyleFieldsTreeList) < count - 1;
    }

    /// <summary>
    /// Double-clicking any selection goes through the Edit button's click, which edits only the
    /// first selected node.
    /// </summary>
    private void quickStyleFieldsListView_DoubleClick(object sender, EventArgs e)
    {
        if (quickStyleFieldsTreeList.Selection.Count > 0)
        {
            buttonEdit.PerformClick();
        }
    }

    /// <summary>
    /// Skipped in the designer; otherwise hooks the host form's Closing event (its handler is
    /// empty) and sets the initial button states.
    /// </summary>
    private void QuickStyleFieldsControl_Load(object sender, EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }
        var parent = FindForm();
        if (parent != null)
        {
            parent.Closing += QuickStyleFieldsControl_Closing;
        }
        UpdateUI();
    }

    private void QuickStyleFieldsControl_Closing(object sender, CancelEventArgs e)
    {
    }

    /// <summary>
    /// BeforeNew is raised even if the dialog is later cancelled, but AfterNew only on OK. On
    /// cancel the new field is neither stored nor listed.
    /// </summary>
    private void buttonNew_Click(object sender, EventArgs e)
    {
        OnBeforeNew(EventArgs.Empty);
        var quick = Host.Current.CurrentProject.QuickManager.CreateNewQuickStyleField();
        quick.QuickStyle = _style;
        using (var edit = new QuickStyleFieldEditForm())
        {
            edit.Initialize(quick, _forInput);
            if (edit.ShowDialog(this) == DialogResult.OK)
            {
                // Order positions are ensured before the field is stored and again after its node
                // is appended, so the new node also gets a position.
                quickStyleFieldsTreeList.EnsureItemsOrderPositionsSet(Host.Current.ThreadPoolManager);
                quick.Store();
                var item = addQuickStyleFieldToList(quick);
                UpdateUI();
                quickStyleFieldsTreeList.EnsureItemsOrderPositionsSet(Host.Current.ThreadPoolManager);
                item.SelectNode(quickStyleFieldsTreeList);
                OnAfterNew(EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// The dialog edits a clone, so Cancel leaves the listed field untouched. On OK the changes are
    /// copied back, stored, and the row is redrawn.
    /// </summary>
    private void buttonEdit_Click(object sender, EventArgs e)
    {
        var item = quickStyleFieldsTreeList.Selection[0];
        var permission = (QuickStyleField) item.Tag;
        var copy = (QuickStyleField) permission.Clone();
        using (var edit = new QuickStyleFieldEditForm())
        {
            edit.Initialize(copy, _forInput);
            if (edit.ShowDialog(this) == DialogResult.OK)
            {
                permission.CopyFrom(copy);
                permission.Store();
                updateQuickStyleFieldInList(item, permission);
                UpdateUI();
            }
        }
    }

    /// <summary>
    /// Asks for confirmation first; No is the default button.
    /// </summary>
    private void buttonDelete_Click(object sender, EventArgs e)
    {
        var answer = MyMessageBox.Show(new MyMessageBoxInformation
        {
            Owner = this,
            Text = Resources.ConfirmDeleteQuickStyleFields,
            Caption = "Contoso Test Management",
            Buttons = MessageBoxButtons.YesNo,
            Icon = MessageBoxIcon.Question,
            DefaultButton = MessageBoxDefaultButton.Button2
        }
            .SetButtonText(DialogResult.Yes, Resources.SR_Delete)
            .SetButtonText(DialogResult.No, Resources.SR_Cancel)
            );
        if (answer == DialogResult.Yes)
        {
            // Copies the selection into its own collection before the loop, because removing nodes
            // changes the tree's live Selection.
            var selection = new TreeListMultiSelection(quickStyleFieldsTreeList) {quickStyleFieldsTreeList.Selection};
            foreach (TreeListNode item in selection)
            {
                var permission = (QuickStyleField) item.Tag;
                permission.Delete();
                quickStyleFieldsTreeList.Nodes.Remove(item);
            }
        }
    }

    /// <summary>
    /// Runs on every show: the first one fills the list, and each one refreshes the buttons.
    /// </summary>
    private void QuickStyleFieldsControl_VisibleChanged(object sender, EventArgs e)
    {
        if (!DesignMode && Visible)
        {
            checkAndInitialize();
            UpdateUI();
        }
    }

    private void checkAndInitialize()
    {
        if (!_initialized)
        {
            _initialized = true;
            // For example, with _forInput true only fields whose IsForInput is true are listed.
            var quickStyleFields = _style.Fields.Where(x=> _forInput == x.IsForInput);
            foreach (var quick in quickStyleFields)
            {
                addQuickStyleFieldToList(quick);
            }
        }
    }

    /// <summary>
    /// Order positions are ensured around the move, as in buttonNew_Click. The finally block clears
    /// _omitUpdate even if the move throws, and one UpdateUI then runs against the final selection.
    /// </summary>
    private void buttonMoveUp_Click(object sender, EventArgs e)
    {
        _omitUpdate = true;
        try
        {
            quickStyleFieldsTreeList.EnsureItemsOrderPositionsSet(Host.Current.ThreadPoolManager);
            var selection = quickStyleFieldsTreeList.Selection[0];
            quickStyleFieldsTreeList.MoveItemUpByOne(selection);
            quickStyleFieldsTreeList.EnsureItemsOrderPositionsSet(Host.Current.ThreadPoolManager);
        }
        finally
        {
            _omitUpdate = false;
        }
        UpdateUI();
    }

    /// <summary>
    /// Mirror of buttonMoveUp_Click, using MoveItemDownByOne.
    /// </summary>
    private void buttonMoveDown_Click(object sender, EventArgs e)
    {
        _omitUpdate = true;
        try
        {
            quickStyleFieldsTreeList.EnsureItemsOrderPositionsSet(Host.Current.ThreadPoolManager);
            var selection = quickStyleFieldsTreeList.Selection[0];
            quickStyleFieldsTreeList.MoveItemDownByOne(selection);
            quickStyleFieldsTreeList.EnsureItemsOrderPositionsSet(Host.Current.ThreadPoolManager);
        }
        finally
        {
            _omitUpdate = false;
        }
        UpdateUI();
    }

    /// <summary>
    /// Focus changes and selection changes both refresh the buttons, since edit and move depend on
    /// which node is selected.
    /// </summary>
    private void quickStyleFieldsTreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
        UpdateUI();
    }

    private void quickStyleFieldsTreeList_SelectionChanged(object sender, EventArgs e)
    {
        UpdateUI();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the buttons from resources and wires their Click handlers. It also sets the tree
    /// read-only and unsortable, so the display order is the node order that the move buttons
    /// change, and it wires Load and VisibleChanged, which drive loading.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(QuickStyleFieldsControl));
        buttonEdit = new MySimpleButton();
        buttonDelete = new MySimpleButton();
        buttonNew = new MySimpleButton();
        buttonMoveDown = new MySimpleButton();
        buttonMoveUp = new MySimpleButton();
        quickStyleFieldsTreeList = new ExtendedTreeListControl();
        nameTreeListColumn = new TreeListColumn();
        typeTreeListColumn = new TreeListColumn();
        repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
        ((ISupportInitialize) quickStyleFieldsTreeList).BeginInit();
        ((ISupportInitialize) repositoryItemCheckEdit1).BeginInit();
        SuspendLayout();
        // 
        // buttonEdit
        // 
        resources.ApplyResources(buttonEdit, "buttonEdit");
        buttonEdit.Appearance.Font = (Font) resources.GetObject("buttonEdit.Appearance.Font");
        buttonEdit.Appearance.GradientMode = (LinearGradientMode) resources.GetObject("buttonEdit.Appearance.GradientMode");
        buttonEdit.Appearance.Image = (Image) resources.GetObject("buttonEdit.Appearance.Image");
        buttonEdit.Appearance.Options.UseFont = true;
        buttonEdit.Name = "buttonEdit";
        buttonEdit.WantDrawFocusRectangle = true;
        buttonEdit.Click += buttonEdit_Click;
        // 
        // buttonDelete
        // 
        resources.ApplyResources(buttonDelete, "buttonDelete");
        buttonDelete.Appearance.Font = (Font) resources.GetObject("buttonDelete.Appearance.Font");
        buttonDelete.Appearance.GradientMode = (LinearGradientMode) resources.GetObject("buttonDelete.Appearance.GradientMode");
        buttonDelete.Appearance.Image = (Image) resources.GetObject("buttonDelete.Appearance.Image");
        buttonDelete.Appearance.Options.UseFont = true;
        buttonDelete.Name = "buttonDelete";
        buttonDelete.WantDrawFocusRectangle = true;
        buttonDelete.Click += buttonDelete_Click;
        // 
        // buttonNew
        // 
        resources.ApplyResources(buttonNew, "buttonNew");
        buttonNew.Appearance.Font = (Font) resources.GetObject("buttonNew.Appearance.Font");
        buttonNew.Appearance.GradientMode = (LinearGradientMode) resources.GetObject("buttonNew.Appearance.GradientMode");
        buttonNew.Appearance.Image = (Image) resources.GetObject("buttonNew.Appearance.Image");
        buttonNew.Appearance.Options.UseFont = true;
        buttonNew.Name = "buttonNew";
        buttonNew.WantDrawFocusRectangle = true;
        buttonNew.Click += buttonNew_Click;
        // 
        // buttonMoveDown
        // 
        resources.ApplyResources(buttonMoveDown, "buttonMoveDown");
        buttonMoveDown.Appearance.Font = (Font) resources.GetObject("buttonMoveDown.Appearance.Font");
        buttonMoveDown.Appearance.GradientMode = (LinearGradientMode) resources.GetObject("buttonMoveDown.Appearance.GradientMode");
        buttonMoveDown.Appearance.Image = (Image) resources.GetObject("buttonMoveDown.Appearance.Image");
        buttonMoveDown.Appearance.Options.UseFont = true;
        buttonMoveDown.Name = "buttonMoveDown";
        buttonMoveDown.WantDrawFocusRectangle = true;
        buttonMoveDown.Click += buttonMoveDown_Click;
        // 
        // buttonMoveUp
        // 
        resources.ApplyResources(buttonMoveUp, "buttonMoveUp");
        buttonMoveUp.Appearance.Font = (Font) resources.GetObject("buttonMoveUp.Appearance.Font");
        buttonMoveUp.Appearance.GradientMode = (LinearGradientMode) resources.GetObject("buttonMoveUp.Appearance.GradientMode");
        buttonMoveUp.Appearance.Image = (Image) resources.GetObject("buttonMoveUp.Appearance.Image");
        buttonMoveUp.Appearance.Options.UseFont = true;
        buttonMoveUp.Name = "buttonMoveUp";
        buttonMoveUp.WantDrawFocusRectangle = true;
        buttonMoveUp.Click += buttonMoveUp_Click;
        // 
        // quickStyleFieldsTreeList
        // 
        resources.ApplyResources(quickStyleFieldsTreeList, "quickStyleFieldsTreeList");
        quickStyleFieldsTreeList.Columns.AddRange(new[] {nameTreeListColumn, typeTreeListColumn});
        quickStyleFieldsTreeList.Name = "quickStyleFieldsTreeList";
        quickStyleFieldsTreeList.OptionsBehavior.Editable = false;
        quickStyleFieldsTreeList.OptionsLayout.AddNewColumns = false;
        quickStyleFieldsTreeList.OptionsMenu.EnableColumnMenu = false;
        quickStyleFieldsTreeList.OptionsMenu.EnableFooterMenu = false;
        quickStyleFieldsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
        quickStyleFieldsTreeList.OptionsView.EnableAppearanceEvenRow = true;
        quickStyleFieldsTreeList.OptionsView.ShowButtons = false;
        quickStyleFieldsTreeList.OptionsView.ShowHorzLines = false;
        quickStyleFieldsTreeList.OptionsView.ShowIndicator = false;
        quickStyleFieldsTreeList.OptionsView.ShowRoot = false;
        quickStyleFieldsTreeList.OptionsView.ShowVertLines = false;
        quickStyleFieldsTreeList.RepositoryItems.AddRange(new RepositoryItem[] {repositoryItemCheckEdit1});
        quickStyleFieldsTreeList.TreeLevelWidth = 12;
        quickStyleFieldsTreeList.TreeLineStyle = LineStyle.Percent50;
        quickStyleFieldsTreeList.FocusedNodeChanged += quickStyleFieldsTreeList_FocusedNodeChanged;
        quickStyleFieldsTreeList.SelectionChanged += quickStyleFieldsTreeList_SelectionChanged;
        quickStyleFieldsTreeList.DoubleClick += quickStyleFieldsListView_DoubleClick;
        // 
        // nameTreeListColumn
        // 
        resources.ApplyResources(nameTreeListColumn, "nameTreeListColumn");
        nameTreeListColumn.FieldName = "Name";
        nameTreeListColumn.Name = "nameTreeListColumn";
        nameTreeListColumn.OptionsColumn.AllowEdit = false;
        nameTreeListColumn.OptionsColumn.AllowFocus = false;
        nameTreeListColumn.OptionsColumn.AllowSort = false;
        // 
        // typeTreeListColumn
        // 
        resources.ApplyResources(typeTreeListColumn, "typeTreeListColumn");
        typeTreeListColumn.FieldName = "Type";
        typeTreeListColumn.Name = "typeTreeListColumn";
        typeTreeListColumn.OptionsColumn.AllowEdit = false;
        typeTreeListColumn.OptionsColumn.AllowFocus = false;
        typeTreeListColumn.OptionsColumn.AllowSort = false;
        // 
        // repositoryItemCheckEdit1
        // 
        resources.ApplyResources(repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
        repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        // 
        // QuickStyleFieldsControl
        // 
        resources.ApplyResources(this, "$this");
        Appearance.Font = (Font) resources.GetObject("QuickStyleFieldsControl.Appearance.Font");
        Appearance.GradientMode = (LinearGradientMode) resources.GetObject("QuickStyleFieldsControl.Appearance.GradientMode");
        Appearance.Image = (Image) resources.GetObject("QuickStyleFieldsControl.Appearance.Image");
        Appearance.Options.UseFont = true;
        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(quickStyleFieldsTreeList);
        Controls.Add(buttonEdit);
        Controls.Add(buttonMoveUp);
        Controls.Add(buttonMoveDown);
        Controls.Add(buttonDelete);
        Controls.Add(buttonNew);
        Name = "QuickStyleFieldsControl";
        Load += QuickStyleFieldsControl_Load;
        VisibleChanged += QuickStyleFieldsControl_VisibleChanged;
        ((ISupportInitialize) quickStyleFieldsTreeList).EndInit();
        ((ISupportInitialize) repositoryItemCheckEdit1).EndInit();
        ResumeLayout(false);
    }
}
}
