/*
 * Dialog for viewing, adding, editing, deleting and reordering a collection of field definitions,
 * shown in a grid sorted by OrderPosition. The caller must hand over the collection with
 * SetFieldInfos before the form loads, because Load, fillGrid and updateUI all dereference it, and
 * can read it back with GetFieldInfos. Each action changes that same collection object as soon as
 * it finishes; nothing waits for OK. After each change fillGrid sorts and rebinds, and updateUI
 * recomputes which buttons are enabled from the current selection. In child mode only editing is
 * offered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using ZetaAsync;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Grid;
using SybeNix.Main.Properties;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings;
using SybeNix.RuntimeWindowsMain.Code.UI;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;

namespace SybeNix.Main.BugTracker.Settings
{
  /// <summary>
  /// Formular zum Konfigurieren der Felder für die Fehlererfassung
  /// </summary>
  public partial class ConfigureBugEnteringFieldInfosForm : ExtendedFormBase
  {
    /// <summary>
    /// The collection being edited, set by SetFieldInfos and shared by every handler; the grid is
    /// bound directly to it.
    /// </summary>
    private ConfigureBugEnteringFieldInfoCollection _fieldInfos;
    /// <summary>
    /// True while a move runs, so selection and focus events raised by the rebinding do not
    /// recompute button states partway through; the move handler calls updateUI once the flag is
    /// cleared.
    /// </summary>
    private bool _omitUpdate;

    /// <summary>
    /// Konstruktor
    /// </summary>
    public ConfigureBugEnteringFieldInfosForm()
    {
      InitializeComponent();
      
      // Sorts ascending on the OrderPosition column at run time only; design mode skips it.
      if (!DesignMode)
      {
        invisibleSortGridColumn.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
        invisibleSortGridColumn.SortIndex = 0;
      }
    }

    /// <summary>
    /// Setzt die Informationen für die Grid-Felder
    /// </summary>
    public void SetFieldInfos(ConfigureBugEnteringFieldInfoCollection fieldInfos)
    {
      _fieldInfos = fieldInfos;

      // Child mode hides New, Delete and both move buttons, and shifts Edit to New's position so
      // no gap is left.
      if (fieldInfos.IsChildMode)
      {
        buttonNew.Visible = false;
        buttonEdit.Location = buttonNew.Location;
        buttonDelete.Visible = false;
        buttonMoveUp.Visible = false;
        buttonMoveDown.Visible = false;
      }
    }

    /// <summary>
    /// Gibt die von Benutzer spezifizierten Informationen zurück
    /// </summary>
    public ConfigureBugEnteringFieldInfoCollection GetFieldInfos()
    {
      return _fieldInfos;
    }

    private void updateUI()
    {
      if (!_omitUpdate)
      {
        // Edit needs exactly one selected row and Delete at least one. Move up needs one row above
        // index 0, and move down needs one row before the last. With three rows and index 2
        // selected, up is enabled and down is disabled.
        int selected = this.infosGridView.GetSelectedDataRowCount();

        buttonEdit.Enabled = selected == 1;
        buttonDelete.Enabled = !_fieldInfos.IsChildMode && selected > 0;
        buttonMoveUp.Enabled = !_fieldInfos.IsChildMode && selected == 1 && this.infosGridView.GetSelectedRows()[0] > 0;
        buttonMoveDown.Enabled = !_fieldInfos.IsChildMode && selected == 1 && this.infosGridView.GetSelectedRows()[0] < this.infosGridView.RowCount - 1;
      }
    }

    /// <summary>
    /// Füllt die Steuerelemente
    /// </summary>
    private void fillItemToControls()
    {
      fillGrid();
    }

    private void fillGrid()
    {
      // Sorts the collection first; setting DataSource to null and then back makes the grid read
      // the list again.
      _fieldInfos.Sort();
      this.infosGridControl.DataSource = null;
      this.infosGridControl.DataSource = _fieldInfos;
    }

    /// <summary>
    /// Übernimmt den Wert des ausgewählten Datensatzes in die Steuerelemente
    /// </summary>
    private void TestResultFieldInfosEditForm_Load(object sender, EventArgs e)
    {
      WinFormsPersistanceHelper.RestoreState(this);
      CenterToParent();

      fillItemToControls();

      updateUI();
    }

    private void TestResultFieldInfosEditForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      WinFormsPersistanceHelper.SaveState(this);
    }

    private void buttonNew_Click(object sender, EventArgs e)
    {
      // The new field takes the collection's child mode and is added only if the dialog returns
      // OK.
      var fieldInfo = new ConfigureBugEnteringFieldInfo(_fieldInfos.IsChildMode);

      using (var frm = new ConfigureBugEnteringFieldInfoEditForm())
      {
        // Passing null offers only the setting names that no existing field uses.
        var setting = cleanSupportedSettingNames(_fieldInfos.SupportedAdvancedSettingNames, null);
        frm.Initialize(_fieldInfos, fieldInfo, setting);
        if (frm.ShowDialog(this) == DialogResult.OK)
        {
          // Placed after the current rows: with 4 rows it gets position 5.
          fieldInfo.OrderPosition = infosGridView.RowCount + 1;
          _fieldInfos.Add(fieldInfo);
          fillGrid();
          updateUI();
        }
      }
    }

    private void buttonEdit_Click(object sender, EventArgs e)
    {
      // Uses the first selected row, which is safe because Edit is enabled only with exactly one
      // row. The dialog edits a clone, and the original is overwritten only on OK.
      ConfigureBugEnteringFieldInfo fieldInfoToEdit = (ConfigureBugEnteringFieldInfo)this.infosGridView.GetRow(this.infosGridView.GetSelectedRows()[0]);
      ConfigureBugEnteringFieldInfo clonedFieldInfo = (ConfigureBugEnteringFieldInfo)fieldInfoToEdit.Clone();

      using (var frm = new ConfigureBugEnteringFieldInfoEditForm())
      {
        // Passes the field's own name so it stays selectable even though this field already uses
        // it.
        var setting = cleanSupportedSettingNames(_fieldInfos.SupportedAdvancedSettingNames, clonedFieldInfo.SymbolicName);
        frm.Initialize(_fieldInfos, clonedFieldInfo, setting);
        if (frm.ShowDialog(this) == DialogResult.OK)
        {
          fieldInfoToEdit.CopyFrom(clonedFieldInfo);
          fillGrid();
          updateUI();
        }
      }
    }

    /// <summary>
    /// Keeps the supported names in their input order and drops any that a field already uses,
    /// except mustKeep. Example: supported A, B, C; fields use A and B; mustKeep B gives B, C.
    /// </summary>
    private string[] cleanSupportedSettingNames(IEnumerable<string> supportedAdvancedSettingNames, string mustKeep)
    {
      List<string> setting = new List<string>();

      foreach (var name in supportedAdvancedSettingNames)
      {
        if (
          (mustKeep != null && name == mustKeep) ||
          _fieldInfos.All((ConfigureBugEnteringFieldInfo fieldInfo) => fieldInfo.SymbolicName != name))
        {
          setting.Add(name);
        }
      }
      return setting.ToArray();
    }

    private void buttonDelete_Click(object sender, EventArgs e)
    {
      // Asks for confirmation with No as the default button; any answer other than Yes aborts.
      if (MyMessageBox.Show(
        new MyMessageBoxInformation
          {
            Owner = this,
            Text = Resources.TestResultFieldInfosEditForm_buttonDelete_Click_Do_you_really_want_to_delete_the_selected_item_,
            Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
            Buttons = MessageBoxButtons.YesNo,
            Icon = MessageBoxIcon.Question,
            DefaultButton = MessageBoxDefaultButton.Button2
          }
        .SetButtonText(DialogResult.Yes, Resources.SR_Delete)
        .SetButtonText(DialogResult.No, Resources.SR_Cancel)) != DialogResult.Yes)
      {
        return;
      }

      // Resolves the row indices to objects before removing anything, since each removal would
      // shift the indices of later rows.
      List<ConfigureBugEnteringFieldInfo> selectedItems = new List<ConfigureBugEnteringFieldInfo>();
      selectedItems.AddRange(from item in this.infosGridView.GetSelectedRows()
                             select (ConfigureBugEnteringFieldInfo)this.infosGridView.GetRow(item));

      selectedItems.ForEach(fi => _fieldInfos.Remove(fi));

      fillGrid();
    }

    private void buttonMoveUp_Click(object sender, EventArgs e)
    {
      _omitUpdate = true;
      try
      {
        // Moves the selected row one place up, then fillGrid re-sorts and rebinds.
        XtraGridHelper.MoveItemUpByOne(this.infosGridView, this.infosGridView.GetSelectedRows()[0], MainHost.Current.ThreadPoolManager, null, AsynchronousMode.WaitX, null);
        fillGrid();
      }
      finally
      {
        _omitUpdate = false;
      }
      // Runs after the flag is cleared so the buttons match the row's new position.
      updateUI();
    }

    private void buttonMoveDown_Click(object sender, EventArgs e)
    {
      _omitUpdate = true;
      try
      {
        XtraGridHelper.MoveItemDownByOne(this.infosGridView, this.infosGridView.GetSelectedRows()[0], MainHost.Current.ThreadPoolManager, null, AsynchronousMode.WaitX, null);
        fillGrid();
      }
      finally
      {
        _omitUpdate = false;
      }
      updateUI();
    }

    private void infosGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
      updateUI();
    }

    private void infosGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
      updateUI();
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
    }

    private void infosGridView_DoubleClick(object sender, EventArgs e)
    {
      // Refreshes button states first, so a double click opens the editor only when exactly one
      // row is selected.
      updateUI();
      if (buttonEdit.Enabled)
      {
        buttonEdit.PerformClick();
      }
    }
  }
}
