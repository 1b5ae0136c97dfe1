/*
 * Shows the fields of one AttributeStyle in a two-column tree list, with the field name in the
 * first column and its readable type in the second, and lets the user add, edit, delete and
 * reorder them with buttons. UpdateUI turns each button on or off from the AllowNew and AllowEdit
 * flags and the current selection. A caller must pass the style to Initialize before the control
 * first becomes visible, because the VisibleChanged handler loads that style's Fields into the
 * list once. New and edited fields go through AttributeStyleFieldEditForm and are stored as soon
 * as the dialog returns OK; deletions are stored after a Yes/No confirmation.
 */
namespace SybeNix.Main.Attributes
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using ExtendedControlsLibrary.Skinning.CustomButton;
    using ExtendedControlsLibrary.Specialized.MessageBox;
    using SybeNix.AppVersion;
    using SybeNix.Main.Helper.Base;
    using SybeNix.Main.Helper.ExtendedTree;
    using SybeNix.Main.Properties;
    using SybeNix.Runtime.Code.BusinessLogic.Base;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;

    public class AttributeStyleFieldsControl : ExtendedUserControlBase
    {
        private bool _allowEdit;

        private bool _allowNew;

        /// <summary>
        /// Set on the first visible pass through checkAndInitialize so the style's fields are
        /// appended to the list only once.
        /// </summary>
        private bool _initialized;

        /// <summary>
        /// Lets only the first Initialize call take effect; any later call is ignored, even one
        /// with a different style.
        /// </summary>
        private bool _isInitializedFromExternal;

        /// <summary>
        /// True while a move is running, so UpdateUI calls raised during the reorder leave the
        /// buttons as they are; cleared in a finally block.
        /// </summary>
        private bool _omitUpdate;

        /// <summary>
        /// Style whose fields are listed; buttonNew_Click attaches each new field to it.
        /// </summary>
        private AttributeStyle _style;

        private IContainer components;

        private MySimpleButton buttonEdit;

        private MySimpleButton buttonDelete;

        private MySimpleButton buttonNew;

        private MySimpleButton buttonMoveDown;

        private MySimpleButton buttonMoveUp;

        private ExtendedTreeListControl attributeStyleFieldsTreeList;

        private TreeListColumn nameTreeListColumn;

        private TreeListColumn typeTreeListColumn;

        private RepositoryItemCheckEdit repositoryItemCheckEdit1;

        public AttributeStyleFieldsControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Setting either flag recomputes the button states at once.
        /// </summary>
        public bool AllowNew
        {
            get
            {
                return this._allowNew;
            }

            set
            {
                this._allowNew = value;
                this.UpdateUI();
            }
        }

        public bool AllowEdit
        {
            get
            {
                return this._allowEdit;
            }

            set
            {
                this._allowEdit = value;
                this.UpdateUI();
            }
        }

        public event EventHandler BeforeNew;

        public event EventHandler AfterNew;

        private void OnBeforeNew(EventArgs args)
        {
            if (this.BeforeNew != null)
            {
                this.BeforeNew(this, args);
            }
        }

        private void OnAfterNew(EventArgs args)
        {
            if (this.AfterNew != null)
            {
                this.AfterNew(this, args);
            }
        }

        /// <summary>
        /// Stores the style, clears any nodes and refreshes the buttons. The list is not filled
        /// here; checkAndInitialize fills it when the control becomes visible.
        /// </summary>
        public void Initialize(AttributeStyle style)
        {
            if (!this._isInitializedFromExternal)
            {
                this._style = style;
                this.attributeStyleFieldsTreeList.Nodes.Clear();
                this._isInitializedFromExternal = true;
                this.UpdateUI();
            }
        }

        /// <summary>
        /// Appends a top-level node with two empty cells, then fills its cells and Tag. The edit
        /// and delete handlers read the field object back from that Tag.
        /// </summary>
        private TreeListNode addAttributeStyleFieldToList(AttributeStyleField attribute)
        {
            TreeListNode node = this.attributeStyleFieldsTreeList.AppendNode(new object[2], null, attribute);
            updateAttributeStyleFieldInList(node, attribute);
            return node;
        }

        /// <summary>
        /// Column 0 gets the name and column 1 the readable type; the Tag keeps the field object
        /// itself.
        /// </summary>
        private static void updateAttributeStyleFieldInList(TreeListNode item, AttributeStyleField permission)
        {
            item[0] = permission.Name;
            item[1] = permission.UserReadableFieldType;
            item.Tag = permission;
        }

        public override void UpdateUI()
        {
            base.UpdateUI();
            if (!this._omitUpdate)
            {
                // The list is flat, so a node's index runs from 0 to count-1. With 3 nodes,
                // selecting index 0 disables MoveUp, and selecting index 2 disables MoveDown
                // because 2 < 2 is false.
                var count = this.attributeStyleFieldsTreeList.TotalNodeCount;
                // Edit and both move buttons need exactly one selected node, because their
                // handlers read only Selection[0].
                this.buttonEdit.Enabled = this.AllowEdit && this.attributeStyleFieldsTreeList.Selection.Count == 1;
                this.buttonNew.Enabled = this.AllowNew;
                // Delete needs AllowEdit and a selection; it does not depend on AllowNew.
                this.buttonDelete.Enabled = this.AllowEdit && this.attributeStyleFieldsTreeList.Selection.Count > 0;
                this.buttonMoveUp.Enabled = this.AllowEdit && this.attributeStyleFieldsTreeList.Selection.Count == 1
                    && this.attributeStyleFieldsTreeList.Selection[0].GetIndex(this.attributeStyleFieldsTreeList) > 0;
                this.buttonMoveDown.Enabled = this.AllowEdit && this.attributeStyleFieldsTreeList.Selection.Count == 1
                    && this.attributeStyleFieldsTreeList.Selection[0].GetIndex(this.attributeStyleFieldsTreeList) < (count - 1);
            }
        }

        /// <summary>
        /// A double-click on a selected row goes through the same edit path as the Edit button.
        /// </summary>
        private void attributeStyleFieldsListView_DoubleClick(object sender, EventArgs e)
        {
            if (this.attributeStyleFieldsTreeList.Selection.Count > 0)
            {
                this.buttonEdit.PerformClick();
            }
        }

        /// <summary>
        /// Skipped in design mode. It subscribes to the owning form's Closing event, whose handler
        /// does nothing, and sets the first button states.
        /// </summary>
        private void AttributeStyleFieldsControl_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                var form = this.FindForm();
                if (form != null)
                {
                    form.Closing += this.AttributeStyleFieldsControl_Closing;
                }

                this.UpdateUI();
            }
        }

        private void AttributeStyleFieldsControl_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// BeforeNew is raised before the field is created, but AfterNew is raised only when the
        /// dialog returns OK, so a cancel raises one event without the other. On OK, order
        /// positions are set before Store and again after the node is appended; then the new node
        /// is selected.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            this.OnBeforeNew(EventArgs.Empty);
            var newAttributeStyleField = AppHost.MainHost.Current.CurrentProject.AttributeManager.CreateNewAttributeStyleField();
            newAttributeStyleField.AttributeStyle = this._style;
            using (var newAttributeForm = new AttributeStyleFieldEditForm())
            {
                newAttributeForm.Initialize(newAttributeStyleField);
                if (newAttributeForm.ShowDialog(this) == DialogResult.OK)
                {
                    this.attributeStyleFieldsTreeList.EnsureItemsOrderPositionsSet(AppHost.MainHost.Current.ThreadPoolManager);
                    newAttributeStyleField.Store();
                    var newItem = this.addAttributeStyleFieldToList(newAttributeStyleField);
                    this.UpdateUI();
                    this.attributeStyleFieldsTreeList.EnsureItemsOrderPositionsSet(AppHost.MainHost.Current.ThreadPoolManager);
                    newItem.SelectNode(this.attributeStyleFieldsTreeList);
                    this.OnAfterNew(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The dialog works on a clone, so Cancel leaves the original untouched. On OK the clone's
        /// values are copied back, stored, and the row is redrawn. This relies on exactly one
        /// selected node, which UpdateUI's enable rule ensures for the button.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            var selectedItem = this.attributeStyleFieldsTreeList.Selection[0];
            var editingAttributeStyleField = (AttributeStyleField)selectedItem.Tag;
            var copiedAttributeStyleField = (AttributeStyleField)editingAttributeStyleField.Clone();
            using (var editAttributeForm = new AttributeStyleFieldEditForm())
            {
                editAttributeForm.Initialize(copiedAttributeStyleField);
                if (editAttributeForm.ShowDialog(this) == DialogResult.OK)
                {
                    editingAttributeStyleField.CopyFrom(copiedAttributeStyleField);
                    editingAttributeStyleField.Store();
                    updateAttributeStyleFieldInList(selectedItem, editingAttributeStyleField);
                    this.UpdateUI();
                }
            }
        }

        /// <summary>
        /// The default button is No, so pressing Enter cancels the delete.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (MyMessageBox.Show(new MyMessageBoxInformation
            {
                Owner = this, 
                Text = Resources.AttributeStyleFieldsControl_buttonDelete_Click_Do_you_really_want_to_delete_the_selected_attribute_style_fields_,
                Caption = $"SybeNix Management {AppVersionInfo.Version.Major}", 
                Buttons = MessageBoxButtons.YesNo, 
                Icon = MessageBoxIcon.Question, 
                DefaultButton = MessageBoxDefaultButton.Button2
            }
            .SetButtonText(DialogResult.Yes, Resources.SR_Delete)
            .SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes)
            {
                // The selection is first copied into its own collection, so the loop walks that
                // copy while nodes are removed from the list.
                var tl = new TreeListMultiSelection(this.attributeStyleFieldsTreeList);
                tl.Add(this.attributeStyleFieldsTreeList.Selection);
                foreach (TreeListNode selectedItem in tl)
                {
                    var deletingItem = (AttributeStyleField)selectedItem.Tag;
                    // The field is deleted in storage before its node leaves the list.
                    deletingItem.Delete();
                    this.attributeStyleFieldsTreeList.Nodes.Remove(selectedItem);
                }
            }
        }

        /// <summary>
        /// Runs on every show. The first one loads the fields, and each one refreshes the buttons.
        /// </summary>
        private void AttributeStyleFieldsControl_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode && this.Visible)
            {
                this.checkAndInitialize();
                this.UpdateUI();
            }
        }

        /// <summary>
        /// Depends on Initialize having set _style; without it, reading Fields fails on null. If
        /// Fields is null, the list stays empty and the control is still marked as loaded.
        /// </summary>
        private void checkAndInitialize()
        {
            if (!this._initialized)
            {
                this._initialized = true;
                var fields = this._style.Fields;
                if (fields != null)
                {
                    foreach (var attributeStyleField in fields)
                    {
                        this.addAttributeStyleFieldToList(attributeStyleField);
                    }
                }
            }
        }

        /// <summary>
        /// Order positions are set on both sides of the move. The selection and focus events raised
        /// meanwhile do not change the buttons, because _omitUpdate is set. One UpdateUI call
        /// follows, after the flag is cleared.
        /// </summary>
        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            this._omitUpdate = true;
            try
            {
                this.attributeStyleFieldsTreeList.EnsureItemsOrderPositionsSet(AppHost.MainHost.Current.ThreadPoolManager);
                this.attributeStyleFieldsTreeList.MoveItemUpByOne(this.attributeStyleFieldsTreeList.Selection[0]);
                this.attributeStyleFieldsTreeList.EnsureItemsOrderPositionsSet(AppHost.MainHost.Current.ThreadPoolManager);
            }
            finally
            {
                this._omitUpdate = false;
            }

            this.UpdateUI();
        }

        /// <summary>
        /// Same as moving up, but the node moves one place toward the end.
        /// </summary>
        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            this._omitUpdate = true;
            try
            {
                this.attributeStyleFieldsTreeList.EnsureItemsOrderPositionsSet(AppHost.MainHost.Current.ThreadPoolManager);
                this.attributeStyleFieldsTreeList.MoveItemDownByOne(this.attributeStyleFieldsTreeList.Selection[0]);
                this.attributeStyleFieldsTreeList.EnsureItemsOrderPositionsSet(AppHost.MainHost.Current.ThreadPoolManager);
            }
            finally
            {
                this._omitUpdate = false;
            }

            this.UpdateUI();
        }

        /// <summary>
        /// Focus and selection changes both recompute the button states.
        /// </summary>
        private void attributeStyleFieldsTreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            this.UpdateUI();
        }

        private void attributeStyleFieldsTreeList_SelectionChanged(object sender, EventArgs e)
        {
            this.UpdateUI();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads layout, fonts, gradients and images from the resources and wires the click,
        /// selection, focus, double-click, Load and VisibleChanged handlers. The tree list is
        /// read-only and flat, with no root lines, indicator column, or column or footer menus.
        /// Both columns block editing, focus and sorting, so the rows stay in the order set by the
        /// move buttons.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(AttributeStyleFieldsControl));
            this.buttonEdit = new MySimpleButton();
            this.buttonDelete = new MySimpleButton();
            this.buttonNew = new MySimpleButton();
            this.buttonMoveDown = new MySimpleButton();
            this.buttonMoveUp = new MySimpleButton();
            this.attributeStyleFieldsTreeList = new ExtendedTreeListControl();
            this.nameTreeListColumn = new TreeListColumn();
            this.typeTreeListColumn = new TreeListColumn();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            ((ISupportInitialize)this.attributeStyleFieldsTreeList).BeginInit();
            ((ISupportInitialize)this.repositoryItemCheckEdit1).BeginInit();
            this.SuspendLayout();

            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.Appearance.Font = (Font)resources.GetObject("buttonEdit.Appearance.Font");
            this.buttonEdit.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("buttonEdit.Appearance.GradientMode");
            this.buttonEdit.Appearance.Image = (Image)resources.GetObject("buttonEdit.Appearance.Image");
            this.buttonEdit.Appearance.Options.UseFont = true;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.WantDrawFocusRectangle = true;
            this.buttonEdit.Click += this.buttonEdit_Click;

            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Appearance.Font = (Font)resources.GetObject("buttonDelete.Appearance.Font");
            this.buttonDelete.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("buttonDelete.Appearance.GradientMode");
            this.buttonDelete.Appearance.Image = (Image)resources.GetObject("buttonDelete.Appearance.Image");
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.WantDrawFocusRectangle = true;
            this.buttonDelete.Click += this.buttonDelete_Click;

            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.Appearance.Font = (Font)resources.GetObject("buttonNew.Appearance.Font");
            this.buttonNew.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("buttonNew.Appearance.GradientMode");
            this.buttonNew.Appearance.Image = (Image)resources.GetObject("buttonNew.Appearance.Image");
            this.buttonNew.Appearance.Options.UseFont = true;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.WantDrawFocusRectangle = true;
            this.buttonNew.Click += this.buttonNew_Click;

            resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
            this.buttonMoveDown.Appearance.Font = (Font)resources.GetObject("buttonMoveDown.Appearance.Font");
            this.buttonMoveDown.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("buttonMoveDown.Appearance.GradientMode");
            this.buttonMoveDown.Appearance.Image = (Image)resources.GetObject("buttonMoveDown.Appearance.Image");
            this.buttonMoveDown.Appearance.Options.UseFont = true;
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.WantDrawFocusRectangle = true;
            this.buttonMoveDown.Click += this.buttonMoveDown_Click;

            resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
            this.buttonMoveUp.Appearance.Font = (Font)resources.GetObject("buttonMoveUp.Appearance.Font");
            this.buttonMoveUp.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("buttonMoveUp.Appearance.GradientMode");
            this.buttonMoveUp.Appearance.Image = (Image)resources.GetObject("buttonMoveUp.Appearance.Image");
            this.buttonMoveUp.Appearance.Options.UseFont = true;
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.WantDrawFocusRectangle = true;
            this.buttonMoveUp.Click += this.buttonMoveUp_Click;

            resources.ApplyResources(this.attributeStyleFieldsTreeList, "attributeStyleFieldsTreeList");
            this.attributeStyleFieldsTreeList.Columns.AddRange(new[] { this.nameTreeListColumn, this.typeTreeListColumn });
            this.attributeStyleFieldsTreeList.Name = "attributeStyleFieldsTreeList";
            this.attributeStyleFieldsTreeList.OptionsBehavior.Editable = false;
            this.attributeStyleFieldsTreeList.OptionsLayout.AddNewColumns = false;
            this.attributeStyleFieldsTreeList.OptionsMenu.EnableColumnMenu = false;
            this.attributeStyleFieldsTreeList.OptionsMenu.EnableFooterMenu = false;
            this.attributeStyleFieldsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.attributeStyleFieldsTreeList.OptionsView.ShowButtons = false;
            this.attributeStyleFieldsTreeList.OptionsView.ShowIndicator = false;
            this.attributeStyleFieldsTreeList.OptionsView.ShowRoot = false;
            this.attributeStyleFieldsTreeList.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemCheckEdit1 });
            this.attributeStyleFieldsTreeList.TreeLevelWidth = 12;
            this.attributeStyleFieldsTreeList.TreeLineStyle = LineStyle.Percent50;
            this.attributeStyleFieldsTreeList.FocusedNodeChanged += this.attributeStyleFieldsTreeList_FocusedNodeChanged;
            this.attributeStyleFieldsTreeList.SelectionChanged += this.attributeStyleFieldsTreeList_SelectionChanged;
            this.attributeStyleFieldsTreeList.DoubleClick += this.attributeStyleFieldsListView_DoubleClick;

            resources.ApplyResources(this.nameTreeListColumn, "nameTreeListColumn");
            this.nameTreeListColumn.FieldName = "Name";
            this.nameTreeListColumn.Name = "nameTreeListColumn";
            this.nameTreeListColumn.OptionsColumn.AllowEdit = false;
            this.nameTreeListColumn.OptionsColumn.AllowFocus = false;
            this.nameTreeListColumn.OptionsColumn.AllowSort = false;

            resources.ApplyResources(this.typeTreeListColumn, "typeTreeListColumn");
            this.typeTreeListColumn.FieldName = "Type";
            this.typeTreeListColumn.Name = "typeTreeListColumn";
            this.typeTreeListColumn.OptionsColumn.AllowEdit = false;
            this.typeTreeListColumn.OptionsColumn.AllowFocus = false;
            this.typeTreeListColumn.OptionsColumn.AllowSort = false;

            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";

            resources.ApplyResources(this, "$this");
            this.Appearance.Font = (Font)resources.GetObject("AttributeStyleFieldsControl.Appearance.Font");
            this.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("AttributeStyleFieldsControl.Appearance.GradientMode");
            this.Appearance.Image = (Image)resources.GetObject("AttributeStyleFieldsControl.Appearance.Image");
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.attributeStyleFieldsTreeList);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonMoveUp);
            this.Controls.Add(this.buttonMoveDown);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonNew);
            this.Name = "AttributeStyleFieldsControl";
            this.Load += this.AttributeStyleFieldsControl_Load;
            this.VisibleChanged += this.AttributeStyleFieldsControl_VisibleChanged;
            ((ISupportInitialize)this.attributeStyleFieldsTreeList).EndInit();
            ((ISupportInitialize)this.repositoryItemCheckEdit1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
