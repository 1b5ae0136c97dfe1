/*
 * A dialog for viewing and changing a ConfigureBugEnteringFieldInfoCollection: listing its
 * entries, adding, editing, deleting and reordering them. The caller hands over the collection
 * with SetFieldInfos before the form loads, and reads it back with GetFieldInfos. On load, the
 * collection is sorted and each entry becomes a list row whose Tag is that entry. New, deleted and
 * moved rows change only the list until OK, when fillControlsToItem rebuilds the collection from
 * the rows in display order. Edits are copied into the tagged entry itself, which is the same
 * object the collection holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ExtendedControlsLibrary.Specialized.MessageBox;
using ZetaAsync;
using SybeNix.LegacyUi;
using SybeNix.Main.Properties;
using SybeNix.Main.UI.BugTracker.Settings.Controls;
using SybeNix.Main.UI.Helper.Base;
using SybeNix.Main.UI.Helper.ExtendedControl;
using SybeNix.Runtime.Code.BusinessObjects.BugTracker.Settings;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;

namespace SybeNix.Main.UI.BugTracker.Settings
{
    public class ConfigureBugEnteringFieldInfosForm : ExtendedFormBase
    {
        #region Fields
        /// <summary>
        /// Set by SetFieldInfos; Load and updateUI dereference it, so it must be set before the
        /// form is shown.
        /// </summary>
        private ConfigureBugEnteringFieldInfoCollection _fieldInfos;
        /// <summary>
        /// True while a move runs, so any updateUI call triggered in between does nothing; updateUI
        /// runs once after the flag is cleared.
        /// </summary>
        private bool _omitUpdate;
        #endregion

        public ConfigureBugEnteringFieldInfosForm()
        {
            InitializeComponent();
        }

        #region Methods

        public void SetFieldInfos(ConfigureBugEnteringFieldInfoCollection fieldInfos)
        {
            _fieldInfos = fieldInfos;
            // Child mode leaves only editing available, and Edit takes New's place so no gap is
            // left.
            if (fieldInfos.IsChildMode)
            {
                buttonNew.Visible = false;
                buttonEdit.Location = buttonNew.Location;
                buttonDelete.Visible = false;
                buttonMoveUp.Visible = false;
                buttonMoveDown.Visible = false;
            }
        }

        public ConfigureBugEnteringFieldInfoCollection GetFieldInfos()
        {
            return _fieldInfos;
        }

        private void updateUI()
        {
            if (_omitUpdate == false)
            {
                // Multi-select is off in InitializeComponent, so Delete's "> 0" and the "== 1"
                // checks normally agree. With 3 rows and row 2 selected, Move Down is disabled
                // because 2 < 2 is false.
                buttonEdit.Enabled = infosListView.SelectedItems.Count == 1;
                buttonDelete.Enabled = _fieldInfos.IsChildMode == false && infosListView.SelectedItems.Count > 0;
                buttonMoveUp.Enabled = _fieldInfos.IsChildMode == false && infosListView.SelectedItems.Count == 1 && infosListView.SelectedIndices[0] > 0;
                buttonMoveDown.Enabled = _fieldInfos.IsChildMode == false && infosListView.SelectedItems.Count == 1 && infosListView.SelectedIndices[0] < infosListView.Items.Count - 1;
            }
        }

        private void fillItemToControls()
        {
            // Sorting first makes the rows appear in the collection's sort order.
            _fieldInfos.Sort();
            foreach (var fieldInfo in _fieldInfos)
            {
                addAttributeStyleFieldToList(fieldInfo);
            }
        }

        private void fillControlsToItem()
        {
            // The collection is rebuilt from the rows, so deleted rows drop out and added rows
            // come in. Positions restart at zero in display order: three rows get 0, 1, 2.
            _fieldInfos.Clear();
            var nextOrderPosition = 0;
            foreach (ListViewItem item in infosListView.Items)
            {
                var fieldInfo = (ConfigureBugEnteringFieldInfo) item.Tag;
                fieldInfo.OrderPosition = nextOrderPosition;
                _fieldInfos.Add(fieldInfo);
                nextOrderPosition++;
            }
        }

        #endregion Methods

        #region Events

        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        private void TestResultFieldInfosEditForm_Load(object sender, EventArgs e)
        {
            WinFormsPersistanceHelper.RestoreState(this);
            CenterToParent();

            fillItemToControls();
            // Sizes the columns once at load; the handler ignores its arguments, so nulls are
            // fine.
            infosListView_SizeChanged(null, null);

            updateUI();
        }

        private void infosListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateUI();
        }
        private void infosListView_SizeChanged(object sender, EventArgs e)
        {
            // One width value for each of the three columns.
            FormHelper.ResizeListViewColumns(infosListView, new[] { 0.99, 120, 56 + 8 });
        }

        private void TestResultFieldInfosEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Pairs with RestoreState in the Load handler, so the form's persisted state survives
            // between openings.
            WinFormsPersistanceHelper.SaveState(this);
        }

        private ListViewItem addAttributeStyleFieldToList(ConfigureBugEnteringFieldInfo permission)
        {
            var item = new ListViewItem();
            updateAttributeStyleFieldInList(item, permission);
            infosListView.Items.Add(item);

            return item;
        }

        private static void updateAttributeStyleFieldInList(ListViewItem item, ConfigureBugEnteringFieldInfo permission)
        {
            // A new ListViewItem has only one sub-item, so it is padded to three before indexes 1
            // and 2 are written.
            while (item.SubItems.Count < 3)
            {
                item.SubItems.Add(string.Empty);
            }

            item.SubItems[0].Text = permission.Name;
            item.SubItems[1].Text = permission.FieldTypeName;
            item.SubItems[2].Text = permission.HeightInLines.ToString(CultureInfo.InvariantCulture);
            // The Tag links the row to its entry; buttonEdit_Click and fillControlsToItem read it
            // back.
            item.Tag = permission;
            item.ImageKey = "info";
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // With two rows, the new entry starts at position 3; fillControlsToItem renumbers it
            // on OK. The entry goes only into the list here, not into _fieldInfos.
            var fieldInfo = new ConfigureBugEnteringFieldInfo(_fieldInfos.IsChildMode) {OrderPosition = infosListView.Items.Count + 1};
            using (var newForm = new ConfigureBugEnteringFieldInfoEditForm())
            {
                // With no name to keep, only supported names that no existing entry already uses
                // are offered.
                var supportedSettingNames = cleanSupportedSettingNames(_fieldInfos.SupportedAdvancedSettingNames, null);
                newForm.Initialize(_fieldInfos, fieldInfo, supportedSettingNames);
                if (newForm.ShowDialog(this) == DialogResult.OK)
                {
                    var item = addAttributeStyleFieldToList(fieldInfo);
                    updateUI();
                    SybeNix.LegacyUi.ExtendedListViewControl.SafeSelectSingleItem(item);
                }
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            var item = infosListView.SelectedItems[0];
            var fieldInfo = (ConfigureBugEnteringFieldInfo) item.Tag;
            // The dialog works on a clone, so Cancel leaves the entry untouched; CopyFrom applies
            // the changes only on OK.
            var copiedFieldInfo = (ConfigureBugEnteringFieldInfo) fieldInfo.Clone();
            using (var newForm = new ConfigureBugEnteringFieldInfoEditForm())
            {
                // The entry's own symbolic name stays offered, even though the entry itself uses
                // it.
                var supportedSettingNames = cleanSupportedSettingNames(_fieldInfos.SupportedAdvancedSettingNames, copiedFieldInfo.SymbolicName);
                newForm.Initialize(_fieldInfos, copiedFieldInfo, supportedSettingNames);

                if (newForm.ShowDialog(this) == DialogResult.OK)
                {
                    fieldInfo.CopyFrom(copiedFieldInfo);
                    updateAttributeStyleFieldInList(item, fieldInfo);
                    // Invoked directly, because changing a row's text raises no selection change.
                    infosListView_SelectedIndexChanged(null, null);
                    updateUI();
                }
            }
        }

        /// <summary>
        /// Keeps the supported names that no entry in _fieldInfos uses, plus mustKeep, in input
        /// order. Supported {A, B, C} with entries using A and B and mustKeep B gives {B, C}.
        /// _fieldInfos reflects the last load or OK, not rows added since.
        /// </summary>
        private string[] cleanSupportedSettingNames(IEnumerable<string> supportedAdvancedSettingNames, string mustKeep)
        {
            var result = new List<string>();
            foreach (var name in supportedAdvancedSettingNames)
            {
                if (mustKeep != null && name == mustKeep)
                {
                    result.Add(name);
                    continue;
                }

                // ReSharper disable once LoopCanBeConvertedToQuery
                var exists = _fieldInfos.All(fieldInfo => fieldInfo.SymbolicName != name);
                // True when no entry has this symbolic name.
                if (exists)
                {
                    result.Add(name);
                }
            }

            return result.ToArray();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // No is the default button, so Enter does not delete.
            var result = MyMessageBox.Show(new MyMessageBoxInformation
            {
                Owner = this, 
                Text = Resources.TestResultFieldInfosEditForm_buttonDelete_Click_Do_you_really_want_to_delete_the_selected_item_, 
                Caption = @"SybeNix Management",
                Buttons = MessageBoxButtons.YesNo, 
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            }.SetButtonText(DialogResult.Yes, Resources.SR_Delete).SetButtonText(DialogResult.No, Resources.SR_Cancel));
            if (result == DialogResult.Yes)
            {
                // Rows leave only the list here; the collection changes when OK runs
                // fillControlsToItem.
                foreach (ListViewItem item in infosListView.SelectedItems)
                {
                    item.Remove();
                }
            }
        }

        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            _omitUpdate = true;
            try
            {
                // Order positions are ensured both before and after the move, the same as in
                // buttonMoveDown_Click.
                infosListView.EnsureItemsOrderPositionsSet();
                infosListView.MoveItemUpByOne(infosListView.SelectedItems[0]);
                infosListView.EnsureItemsOrderPositionsSet();
            }
            finally
            {
                _omitUpdate = false;
            }
            updateUI();
        }

        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            // Mirrors buttonMoveUp_Click; updateUI runs only after the flag is cleared in finally.
            _omitUpdate = true;
            try
            {
                infosListView.EnsureItemsOrderPositionsSet();
                infosListView.MoveItemDownByOne(infosListView.SelectedItems[0]);
                infosListView.EnsureItemsOrderPositionsSet();
            }
            finally
            {
                _omitUpdate = false;
            }
            updateUI();
        }

        private void infosListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The button states are refreshed first, so a double-click opens the editor only when
            // exactly one row is selected.
            updateUI();
            if (buttonEdit.Enabled)
            {
                buttonEdit.PerformClick();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // buttonOK has DialogResult.OK, so the form closes after this handler runs. Cancel
            // skips the rebuild and leaves the collection's membership and order as they were.
            fillControlsToItem();
        }
        #endregion Events

        #region Base
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer container, which owns imageList1, before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls, applies layout and text from the resources, and wires the list,
        /// button, Load and FormClosing handlers. OK and Cancel are also set as the Enter and
        /// Escape buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureBugEnteringFieldInfosForm));
            this.panel1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
            this.buttonMoveUp = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.lineUserControl3 = new SybeNix.Main.UI.Helper.ExtendedControl.LineUserControl();
            this.buttonMoveDown = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonDelete = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonEdit = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.buttonNew = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
            this.infosListView = new SybeNix.Main.UI.Helper.ExtendedControl.ExtendedListViewControl();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel1.Appearance.BackColor")));
            this.panel1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panel1.Appearance.GradientMode")));
            this.panel1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panel1.Appearance.Image")));
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.buttonMoveUp);
            this.panel1.Controls.Add(this.lineUserControl3);
            this.panel1.Controls.Add(this.buttonMoveDown);
            this.panel1.Controls.Add(this.buttonDelete);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonEdit);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonNew);
            this.panel1.Controls.Add(this.infosListView);
            this.panel1.Name = "panel1";
            // 
            // buttonMoveUp
            // 
            resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
            this.buttonMoveUp.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonMoveUp.Appearance.Font")));
            this.buttonMoveUp.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonMoveUp.Appearance.GradientMode")));
            this.buttonMoveUp.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveUp.Appearance.Image")));
            this.buttonMoveUp.Appearance.Options.UseFont = true;
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.WantDrawFocusRectangle = true;
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // lineUserControl3
            // 
            resources.ApplyResources(this.lineUserControl3, "lineUserControl3");
            this.lineUserControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lineUserControl3.Appearance.Font")));
            this.lineUserControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lineUserControl3.Appearance.GradientMode")));
            this.lineUserControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lineUserControl3.Appearance.Image")));
            this.lineUserControl3.Appearance.Options.UseFont = true;
            this.lineUserControl3.Name = "lineUserControl3";
            this.lineUserControl3.TabStop = false;
            // 
            // buttonMoveDown
            // 
            resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
            this.buttonMoveDown.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonMoveDown.Appearance.Font")));
            this.buttonMoveDown.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonMoveDown.Appearance.GradientMode")));
            this.buttonMoveDown.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveDown.Appearance.Image")));
            this.buttonMoveDown.Appearance.Options.UseFont = true;
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.WantDrawFocusRectangle = true;
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonDelete.Appearance.Font")));
            this.buttonDelete.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonDelete.Appearance.GradientMode")));
            this.buttonDelete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete.Appearance.Image")));
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.WantDrawFocusRectangle = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
            this.buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
            this.buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonEdit
            // 
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonEdit.Appearance.Font")));
            this.buttonEdit.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonEdit.Appearance.GradientMode")));
            this.buttonEdit.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonEdit.Appearance.Image")));
            this.buttonEdit.Appearance.Options.UseFont = true;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.WantDrawFocusRectangle = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
            this.buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
            this.buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonNew
            // 
            resources.ApplyResources(this.buttonNew, "buttonNew");
            this.buttonNew.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonNew.Appearance.Font")));
            this.buttonNew.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonNew.Appearance.GradientMode")));
            this.buttonNew.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Appearance.Image")));
            this.buttonNew.Appearance.Options.UseFont = true;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.WantDrawFocusRectangle = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // infosListView
            // 
            resources.ApplyResources(this.infosListView, "infosListView");
            this.infosListView.AutoCheckSelected = true;
            this.infosListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader2});
            this.infosListView.ColumnTypes = null;
            this.infosListView.FullRowSelect = true;
            this.infosListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.infosListView.HideSelection = false;
            this.infosListView.MultiSelect = false;
            this.infosListView.Name = "infosListView";
            this.infosListView.ShowItemToolTips = true;
            this.infosListView.UseCompatibleStateImageBehavior = false;
            this.infosListView.UseTriStateCheckBoxes = false;
            this.infosListView.View = System.Windows.Forms.View.Details;
            this.infosListView.SelectedIndexChanged += new System.EventHandler(this.infosListView_SelectedIndexChanged);
            this.infosListView.SizeChanged += new System.EventHandler(this.infosListView_SizeChanged);
            this.infosListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.infosListView_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "info");
            // 
            // ConfigureBugEnteringFieldInfosForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ConfigureBugEnteringFieldInfosForm.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ConfigureBugEnteringFieldInfosForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ConfigureBugEnteringFieldInfosForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigureBugEnteringFieldInfosForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestResultFieldInfosEditForm_FormClosing);
            this.Load += new System.EventHandler(this.TestResultFieldInfosEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl panel1;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonCancel;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonOK;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonMoveUp;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonMoveDown;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonDelete;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonEdit;
        private ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton buttonNew;
        private SybeNix.Main.UI.Helper.ExtendedControl.ExtendedListViewControl infosListView;
        private global::System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private LineUserControl lineUserControl3;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        #endregion

    }
}
