/*
 * Shows a read-only view of one user group: its name in a locked text box and its members in a
 * grid grouped by category. The caller must pass the group to Initialize before the form loads,
 * because the Load handler reads it straight away. On load the form restores its saved window
 * state, centres on its parent, fills the name and the user list, then refreshes the UI. It saves
 * its window state again when closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;

namespace SybeNix.Main.UI.UserManagement
{
    public class UserGroupUserListForm : ExtendedFormBase
    {
        /// <summary>
        /// Set only by Initialize; if it is still null at Load, FillItemToControls throws a
        /// NullReferenceException.
        /// </summary>
        private UserGroup _userGroup;
        private System.ComponentModel.IContainer components;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label1;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit groupNameTextBox;
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel1;
        private ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl label2;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl usersGrid;
        private ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView usersListView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

        public UserGroupUserListForm()
        {
            InitializeComponent();
        }

        // ============================================================================================ //
        // public

        public void Initialize(UserGroup userGroup)
        {
            _userGroup = userGroup;
        }

        // ============================================================================================ //

        private void filterUserList()
        {
            // Binds the group's Users directly, so the grid shows every entry it holds; the view
            // groups rows by UICategoryName and sorts them ascending.
            usersGrid.DataSource = _userGroup.Users;
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            filterUserList();
        }


        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            groupNameTextBox.Text = _userGroup.Name;
        }

        private void UserGroupUserListForm_Load(object sender, EventArgs e)
        {
            this.RestoreState();
            this.CenterToParent();

            // Fills the controls and the list before UpdateUI, so that UpdateUI sees the filled
            // form.
            FillItemToControls();
            InitiallyFillLists();
            UpdateUI();
        }

        // ============================================================================================ //

        private void UserGroupUserListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.SaveState();
        }

        private void usersListView_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (!DesignMode && usersListView != null)
            {
                User user = (usersListView).GetRow(e.RowHandle) as User;

                // A null row object, or an active user, keeps the default colour (Color.Empty); an
                // inactive user is drawn in red.
                e.Appearance.ForeColor = (user == null || user.IsActive) ? Color.Empty : Color.Red;
            }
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
        /// buttonOK is both AcceptButton and CancelButton, so Enter and Escape both close the form
        /// with DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserGroupUserListForm));
            label1 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            groupNameTextBox = new ExtendedControlsLibrary.Skinning.CustomTextEdit.MyTextEdit();
            panel1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            usersGrid = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
            usersListView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            label2 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)(groupNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panel1)).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(usersGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(usersListView)).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Appearance.DisabledImage = ((Image)(resources.GetObject("label1.Appearance.DisabledImage")));
            label1.Appearance.Font = ((Font)(resources.GetObject("label1.Appearance.Font")));
            label1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label1.Appearance.GradientMode")));
            label1.Appearance.HoverImage = ((Image)(resources.GetObject("label1.Appearance.HoverImage")));
            label1.Appearance.Image = ((Image)(resources.GetObject("label1.Appearance.Image")));
            label1.Appearance.PressedImage = ((Image)(resources.GetObject("label1.Appearance.PressedImage")));
            label1.Name = "label1";
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Appearance.Font = ((Font)(resources.GetObject("buttonOK.Appearance.Font")));
            buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
            buttonOK.Appearance.Image = ((Image)(resources.GetObject("buttonOK.Appearance.Image")));
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Name = "buttonOK";
            buttonOK.WantDrawFocusRectangle = true;
            // 
            // groupNameTextBox
            // 
            resources.ApplyResources(groupNameTextBox, "groupNameTextBox");
            groupNameTextBox.Bold = false;
            groupNameTextBox.CueText = null;
            groupNameTextBox.Name = "groupNameTextBox";
            groupNameTextBox.Properties.AccessibleDescription = resources.GetString("groupNameTextBox.Properties.AccessibleDescription");
            groupNameTextBox.Properties.AccessibleName = resources.GetString("groupNameTextBox.Properties.AccessibleName");
            groupNameTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("groupNameTextBox.Properties.Appearance.Font")));
            groupNameTextBox.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupNameTextBox.Properties.Appearance.GradientMode")));
            groupNameTextBox.Properties.Appearance.Image = ((Image)(resources.GetObject("groupNameTextBox.Properties.Appearance.Image")));
            groupNameTextBox.Properties.Appearance.Options.UseFont = true;
            groupNameTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("groupNameTextBox.Properties.AutoHeight")));
            groupNameTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("groupNameTextBox.Properties.Mask.AutoComplete")));
            groupNameTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("groupNameTextBox.Properties.Mask.BeepOnError")));
            groupNameTextBox.Properties.Mask.EditMask = resources.GetString("groupNameTextBox.Properties.Mask.EditMask");
            groupNameTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("groupNameTextBox.Properties.Mask.IgnoreMaskBlank")));
            groupNameTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("groupNameTextBox.Properties.Mask.MaskType")));
            groupNameTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("groupNameTextBox.Properties.Mask.PlaceHolder")));
            groupNameTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("groupNameTextBox.Properties.Mask.SaveLiteral")));
            groupNameTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("groupNameTextBox.Properties.Mask.ShowPlaceHolders")));
            groupNameTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("groupNameTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            groupNameTextBox.Properties.NullValuePrompt = resources.GetString("groupNameTextBox.Properties.NullValuePrompt");
            groupNameTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("groupNameTextBox.Properties.NullValuePromptShowForEmptyValue")));
            groupNameTextBox.Properties.ReadOnly = true;
            groupNameTextBox.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            panel1.Appearance.BackColor = ((Color)(resources.GetObject("panel1.Appearance.BackColor")));
            panel1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panel1.Appearance.GradientMode")));
            panel1.Appearance.Image = ((Image)(resources.GetObject("panel1.Appearance.Image")));
            panel1.Appearance.Options.UseBackColor = true;
            panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel1.Controls.Add(usersGrid);
            panel1.Controls.Add(groupNameTextBox);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(buttonOK);
            panel1.Name = "panel1";
            // 
            // usersGrid
            // 
            resources.ApplyResources(usersGrid, "usersGrid");
            usersGrid.EmbeddedNavigator.AccessibleDescription = resources.GetString("usersGrid.EmbeddedNavigator.AccessibleDescription");
            usersGrid.EmbeddedNavigator.AccessibleName = resources.GetString("usersGrid.EmbeddedNavigator.AccessibleName");
            usersGrid.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("usersGrid.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            usersGrid.EmbeddedNavigator.Anchor = ((AnchorStyles)(resources.GetObject("usersGrid.EmbeddedNavigator.Anchor")));
            usersGrid.EmbeddedNavigator.BackgroundImage = ((Image)(resources.GetObject("usersGrid.EmbeddedNavigator.BackgroundImage")));
            usersGrid.EmbeddedNavigator.BackgroundImageLayout = ((ImageLayout)(resources.GetObject("usersGrid.EmbeddedNavigator.BackgroundImageLayout")));
            usersGrid.EmbeddedNavigator.ImeMode = ((ImeMode)(resources.GetObject("usersGrid.EmbeddedNavigator.ImeMode")));
            usersGrid.EmbeddedNavigator.MaximumSize = ((Size)(resources.GetObject("usersGrid.EmbeddedNavigator.MaximumSize")));
            usersGrid.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("usersGrid.EmbeddedNavigator.TextLocation")));
            usersGrid.EmbeddedNavigator.ToolTip = resources.GetString("usersGrid.EmbeddedNavigator.ToolTip");
            usersGrid.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("usersGrid.EmbeddedNavigator.ToolTipIconType")));
            usersGrid.EmbeddedNavigator.ToolTipTitle = resources.GetString("usersGrid.EmbeddedNavigator.ToolTipTitle");
            usersGrid.MainView = usersListView;
            usersGrid.Name = "usersGrid";
            usersGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            usersListView});
            // 
            // usersListView
            // 
            resources.ApplyResources(usersListView, "usersListView");
            usersListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            gridColumn10,
            gridColumn1,
            gridColumn2,
            gridColumn3});
            usersListView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            usersListView.GridControl = usersGrid;
            usersListView.GroupCount = 1;
            usersListView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.Hidden;
            usersListView.Name = "usersListView";
            usersListView.OptionsBehavior.AllowIncrementalSearch = true;
            usersListView.OptionsBehavior.AutoExpandAllGroups = true;
            usersListView.OptionsBehavior.Editable = false;
            usersListView.OptionsCustomization.AllowFilter = false;
            usersListView.OptionsCustomization.AllowGroup = false;
            usersListView.OptionsDetail.EnableMasterViewMode = false;
            usersListView.OptionsSelection.EnableAppearanceFocusedCell = false;
            usersListView.OptionsSelection.MultiSelect = true;
            usersListView.OptionsView.EnableAppearanceEvenRow = true;
            usersListView.OptionsView.ShowGroupPanel = false;
            usersListView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            usersListView.OptionsView.ShowIndicator = false;
            usersListView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            usersListView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(gridColumn10, DevExpress.Data.ColumnSortOrder.Ascending)});
            usersListView.RowStyle += new RowStyleEventHandler(usersListView_RowStyle);
            // 
            // gridColumn10
            // 
            resources.ApplyResources(gridColumn10, "gridColumn10");
            gridColumn10.FieldName = "UICategoryName";
            gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn1
            // 
            resources.ApplyResources(gridColumn1, "gridColumn1");
            gridColumn1.FieldName = "NameIntelli";
            gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(gridColumn2, "gridColumn2");
            gridColumn2.FieldName = "SamName";
            gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            resources.ApplyResources(gridColumn3, "gridColumn3");
            gridColumn3.FieldName = "EMail";
            gridColumn3.Name = "gridColumn3";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Appearance.DisabledImage = ((Image)(resources.GetObject("label2.Appearance.DisabledImage")));
            label2.Appearance.Font = ((Font)(resources.GetObject("label2.Appearance.Font")));
            label2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label2.Appearance.GradientMode")));
            label2.Appearance.HoverImage = ((Image)(resources.GetObject("label2.Appearance.HoverImage")));
            label2.Appearance.Image = ((Image)(resources.GetObject("label2.Appearance.Image")));
            label2.Appearance.PressedImage = ((Image)(resources.GetObject("label2.Appearance.PressedImage")));
            label2.Name = "label2";
            // 
            // UserGroupUserListForm
            // 
            AcceptButton = buttonOK;
            resources.ApplyResources(this, "$this");
            Appearance.Font = ((Font)(resources.GetObject("UserGroupUserListForm.Appearance.Font")));
            Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("UserGroupUserListForm.Appearance.GradientMode")));
            Appearance.Image = ((Image)(resources.GetObject("UserGroupUserListForm.Appearance.Image")));
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonOK;
            Controls.Add(panel1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UserGroupUserListForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += new FormClosingEventHandler(UserGroupUserListForm_FormClosing);
            Load += new EventHandler(UserGroupUserListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(groupNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panel1)).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(usersGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(usersListView)).EndInit();
            ResumeLayout(false);
        }
    }
}
