/*
 * Lets the user pick exactly one column to sort the test run report by, plus a descending flag.
 * InitiallyFillLists fills a radio-style list from TestRun_Standard_Report.GetColumnToSort() and
 * checks the first column as a default. FillItemToControls then replaces that default with a
 * choice saved as JSON through PersistanceHelper, if there is one. FillControlsToItem writes the
 * current choice as JSON both into the parameter dictionary handed to Initialize and back to
 * persistence, so Initialize must run before it. Checking items triggers a UI update that also
 * refreshes the hosting form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using DevExpress.XtraEditors.Controls;

using ExtendedControlsLibrary.General.Base;
using ExtendedControlsLibrary.General.UIUpdating;
using ExtendedControlsLibrary.Skinning.CustomCheckEdit;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomListBox;

using MoreLinq.Extensions;

using Newtonsoft.Json;

using Ralvenor.VoyagerLibrary.Tools.Storage;

using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;
using SybeNix.RuntimeBase.Code.Sys;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard
{
  public class TestRun_Standard_ReportConfigurationSortingControl : DevExpressXtraUserControlBase
  {
    private ReportBase _report = null!;
    private Project _project = null!;
    private User _user = null!;
    /// <summary>
    /// Caller-owned dictionary; FillControlsToItem stores the serialized sort setting in it under
    /// the FormConfigSortColumn key.
    /// </summary>
    private IDictionary<string, string> _parameters = null!;

    private IContainer? components = null;
    private MyCheckedListBoxControl sortCheckListBox = null!;
    private MyLabelControl label2 = null!;
    private MyCheckEdit descendingCheckEdit = null!;

    public TestRun_Standard_ReportConfigurationSortingControl()
    {
      InitializeComponent();
    }

    public void Initialize(ReportBase report, Project project, User user, IDictionary<string, string> parameters)
    {
      _report = report;
      _project = project;
      _user = user;
      _parameters = parameters;
    }

    /// <summary>
    /// Besides updating this control, asks the hosting form to update its UI when that form is a
    /// DevExpressXtraFormBase, so form-level state can follow the list's checks.
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation? information)
    {
      base.DoUpdateUI(information);
      (FindForm() as DevExpressXtraFormBase)?.PerformUpdateUI();
    }

    /// <summary>
    /// True only when a sort column is checked; the ItemChecking handler stops the list from going
    /// from one checked item to none.
    /// </summary>
    public bool CanStore()
    {
      return GetSelectedCount() > 0;
    }

    public int GetSelectedCount()
    {
      return sortCheckListBox.CheckedItemsCount;
    }

    public override void InitiallyFillLists()
    {
      base.InitiallyFillLists();

      // Index() pairs each column with its zero-based position, so in the loop only the item with
      // key 0 is added checked and all later ones are added unchecked.
      var columnsToSortBy = TestRun_Standard_Report.GetColumnToSort().Index();
      sortCheckListBox.Items.Clear();
      foreach (var column in columnsToSortBy)
      {
        sortCheckListBox.Items.Add(
          new MyCheckedListBoxItemModel
          {
            ColumnName = column.Value.ColumnName,
            ColumnTitle = column.Value.ColumnTitle
          }, column.Key == 0);
      }
    }

    public override void FillItemToControls()
    {
      base.FillItemToControls();

      var json = PersistanceHelper.RestoreValue(TestRun_Standard_ReportKnownDicKeys.FormConfigSortColumn) as string;
      // Only valid JSON is applied; otherwise the default check from InitiallyFillLists and the
      // current descending state are kept.
      if (JsonHelper.IsValidJson(json))
      {
        var info = JsonConvert.DeserializeObject<TestRun_Standard_ReportFormConfigSortColumn>(json ?? string.Empty)!;
        foreach (var item in sortCheckListBox.Items.Index())
        {
          if (item.Value.Value is not MyCheckedListBoxItemModel col)
            continue;
          // Checks only the item whose ColumnName equals the saved name; if the saved name is null
          // or matches no column, every item ends unchecked and CanStore returns false.
          sortCheckListBox.SetItemChecked(item.Key,
            info.DetailColumnToSortByInReport != null && info.DetailColumnToSortByInReport == col.ColumnName);
        }

        descendingCheckEdit.Checked = info.Descending;
      }
    }

    public override void FillControlsToItem()
    {
      base.FillControlsToItem();

      var info = new TestRun_Standard_ReportFormConfigSortColumn
      {
        Descending = descendingCheckEdit.Checked
      };
      // The list allows a single check, so the first checked model is taken and the loop stops;
      // with nothing checked the column name stays null.
      foreach (var item in sortCheckListBox.CheckedItems)
      {
        if (((CheckedListBoxItem)item!).Value is not MyCheckedListBoxItemModel col)
          continue;
        info.DetailColumnToSortByInReport = col.ColumnName;
        break;
      }

      var content = JsonConvert.SerializeObject(info);
      // The dictionary copy feeds the current report run, and the persisted copy is what
      // FillItemToControls restores next time.
      _parameters[TestRun_Standard_ReportKnownDicKeys.FormConfigSortColumn] = content;
      PersistanceHelper.SaveValue(TestRun_Standard_ReportKnownDicKeys.FormConfigSortColumn, content);
    }

    private void detailColumnsCheckListBox_SelectedValueChanged(object? sender, EventArgs e)
    {
      PerformUpdateUI();
    }

    private void detailColumnsCheckListBox_ItemCheck(object? sender, ItemCheckEventArgs e)
    {
      PerformUpdateUI();
    }

    /// <summary>
    /// Cancels a change that would uncheck the only checked item, keeping one sort column selected.
    /// </summary>
    private void sortCheckListBox_ItemChecking(object? sender, ItemCheckingEventArgs e)
    {
      if (GetSelectedCount() == 1 && e.NewValue == System.Windows.Forms.CheckState.Unchecked)
        e.Cancel = true;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The list is set to single check mode with radio style and check-on-click, and its
    /// ItemChecking, ItemCheck and SelectedValueChanged events are wired to the handlers above.
    /// </summary>
    private void InitializeComponent()
    {
      var resources = new ComponentResourceManager(typeof(TestRun_Standard_ReportConfigurationSortingControl));
      sortCheckListBox = new MyCheckedListBoxControl();
      label2 = new MyLabelControl();
      descendingCheckEdit = new MyCheckEdit();
      ((ISupportInitialize)sortCheckListBox).BeginInit();
      ((ISupportInitialize)descendingCheckEdit.Properties).BeginInit();
      SuspendLayout();

      // sortCheckListBox
      resources.ApplyResources(sortCheckListBox, "sortCheckListBox");
      sortCheckListBox.Appearance.Font = (System.Drawing.Font)resources.GetObject("sortCheckListBox.Appearance.Font");
      sortCheckListBox.Appearance.Options.UseFont = true;
      sortCheckListBox.CheckMode = DevExpress.XtraEditors.CheckMode.Single;
      sortCheckListBox.CheckOnClick = true;
      sortCheckListBox.CheckStyle = CheckStyles.Radio;
      sortCheckListBox.Name = "sortCheckListBox";
      sortCheckListBox.ItemChecking += sortCheckListBox_ItemChecking;
      sortCheckListBox.ItemCheck += detailColumnsCheckListBox_ItemCheck;
      sortCheckListBox.SelectedValueChanged += detailColumnsCheckListBox_SelectedValueChanged;

      // label2
      label2.Appearance.Font = (System.Drawing.Font)resources.GetObject("label2.Appearance.Font");
      label2.Appearance.Options.UseFont = true;
      resources.ApplyResources(label2, "label2");
      label2.Name = "label2";

      // descendingCheckEdit
      resources.ApplyResources(descendingCheckEdit, "descendingCheckEdit");
      descendingCheckEdit.Name = "descendingCheckEdit";
      descendingCheckEdit.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("descendingCheckEdit.Properties.Appearance.Font");
      descendingCheckEdit.Properties.Appearance.Options.UseFont = true;
      descendingCheckEdit.Properties.AutoWidth = true;
      descendingCheckEdit.Properties.Caption = resources.GetString("descendingCheckEdit.Properties.Caption");

      // TestRun_Standard_ReportConfigurationSortingControl
      Appearance.Font = (System.Drawing.Font)resources.GetObject("TestRun_Standard_ReportConfigurationSortingControl.Appearance.Font");
      Appearance.Options.UseFont = true;
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      Controls.Add(descendingCheckEdit);
      Controls.Add(sortCheckListBox);
      Controls.Add(label2);
      resources.ApplyResources(this, "$this");
      Name = "TestRun_Standard_ReportConfigurationSortingControl";
      ((ISupportInitialize)sortCheckListBox).EndInit();
      ((ISupportInitialize)descendingCheckEdit.Properties).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    private sealed class MyCheckedListBoxItemModel
    {
      public string ColumnName { get; set; } = null!;
      public string? ColumnTitle { get; set; }

      public override string ToString()
      {
        // Text shown in the list: the title when it is non-empty, otherwise the column name.
        return (!string.IsNullOrEmpty(ColumnTitle)) ? ColumnTitle : ColumnName;
      }
    }
  }
}
