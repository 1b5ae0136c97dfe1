/*
 * Adds unbound columns to a DevExpress column view, one method per kind of editor for a quick
 * style field. Each method creates a repository editor with a Guid name and registers it in the
 * grid control's RepositoryItems. It then adds a column whose field name and caption are the
 * field's name, and takes the width from the field's default with a minimum for that kind. Editing
 * follows canEdit, resizing follows the field's fixed-width flag, and the column is placed last.
 * The spin and drop-down methods cast FieldInfo to a concrete provider type, so another type there
 * throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.StyleFieldPropertyGridProviders;
using DevExpress.XtraEditors.Controls;
using SybeNix.Runtime.Code.BusinessObjects.Quicks.GeneratorHandlers;

namespace SybeNix.Main.UI.TestUnitsAndCases.TestCasesQuick
{
    public static class QuickGridColumnRepositoryAdder
    {
        internal static void AddColumnTextBoxSingleLine(QuickStyleField field, ColumnView gridView, bool canEdit)
        {
            // A fresh Guid gives each repository item a unique name within the grid control's
            // collection, even when several columns use the same kind of editor.
            RepositoryItemTextEdit rtb = new RepositoryItemTextEdit
            {
                Name = Guid.NewGuid().ToString()
            };
            gridView.GridControl.RepositoryItems.Add(rtb);

            GridColumn gc = gridView.Columns.Add();
            gc.Visible = true;
            gc.UnboundType = UnboundColumnType.String;
            // The default width is raised to at least 75, so a default of 50 gives 75 while 120
            // stays 120.
            gc.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 75);
            gc.Caption = field.Name;
            gc.FieldName = field.Name;
            gc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gc.OptionsFilter.AllowAutoFilter = false;
            gc.OptionsFilter.AllowFilter = false;
            gc.OptionsColumn.AllowEdit = canEdit;
            gc.OptionsColumn.FixedWidth = field.FieldInfo.HasFixedWidthInGrids;
            // A field with fixed width can't be resized by the user; any other field can.
            gc.OptionsColumn.AllowSize = !field.FieldInfo.HasFixedWidthInGrids;
            gc.ColumnEdit = rtb;

            // The new column is already counted, so with three columns beforehand Count is 4 and
            // the column gets visible index 3, after all the others.
            gc.VisibleIndex = gridView.Columns.Count - 1;
        }

        internal static void AddColumnNumericIntegerUpDown(QuickStyleField field, ColumnView gridView, bool canEdit)
        {
            // The spin editor is bounded by the provider's MinValue and MaxValue; the cast throws
            // if FieldInfo is another provider type.
            var providerConcrete = (QuickStyleFieldPropertyGridProviderGenericNumericIntegerUpDown)field.FieldInfo;
            RepositoryItemSpinEdit rtb = new RepositoryItemSpinEdit
                                             {
                                                 Name = Guid.NewGuid().ToString(),
                                                 MinValue = providerConcrete.MinValue,
                                                 MaxValue = providerConcrete.MaxValue
                                             };
            gridView.GridControl.RepositoryItems.Add(rtb);

            GridColumn gc = gridView.Columns.Add();
            gc.FieldName = field.Name;
            gc.Caption = field.Name;
            // Narrow columns are allowed for spin editors: a default of 20 becomes 28.
            gc.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 28);
            gc.UnboundType = UnboundColumnType.Integer;
            gc.Visible = true;
            gc.OptionsColumn.FixedWidth = true;
            gc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gc.OptionsFilter.AllowAutoFilter = false;
            gc.OptionsFilter.AllowFilter = false;
            gc.OptionsColumn.AllowEdit = canEdit;
            gc.OptionsColumn.FixedWidth = field.FieldInfo.HasFixedWidthInGrids;
            gc.OptionsColumn.AllowSize = !field.FieldInfo.HasFixedWidthInGrids;
            gc.ColumnEdit = rtb;

            gc.VisibleIndex = gridView.Columns.Count - 1;
        }

        internal static void AddColumnTextBoxMultiLine(QuickStyleField field, ColumnView gridView, bool canEdit)
        {
            RepositoryItemMemoEdit rme = new RepositoryItemMemoEdit
            {
                Name = Guid.NewGuid().ToString(),
                AutoHeight = true
            };
            gridView.GridControl.RepositoryItems.Add(rme);

            // The column set-up matches the single-line text column; only the editor differs, a
            // memo editor that allows multi-line text.
            GridColumn gc = gridView.Columns.Add();
            gc.Visible = true;
            gc.UnboundType = UnboundColumnType.String;
            gc.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 75);
            gc.Caption = field.Name;
            gc.FieldName = field.Name;
            gc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gc.OptionsFilter.AllowAutoFilter = false;
            gc.OptionsFilter.AllowFilter = false;
            gc.OptionsColumn.AllowEdit = canEdit;
            gc.OptionsColumn.FixedWidth = field.FieldInfo.HasFixedWidthInGrids;
            gc.OptionsColumn.AllowSize = !field.FieldInfo.HasFixedWidthInGrids;
            gc.ColumnEdit = rme;

            gc.VisibleIndex = gridView.Columns.Count - 1;
        }

        internal static void AddColumnDatePicker(QuickStyleField field, ColumnView gridView, bool canEdit)
        {
            RepositoryItemDateEdit rtb = new RepositoryItemDateEdit
            {
                Name = Guid.NewGuid().ToString()
            };
            gridView.GridControl.RepositoryItems.Add(rtb);

            GridColumn gc = gridView.Columns.Add();
            gc.VisibleIndex = int.MaxValue;
            gc.FieldName = field.Name;
            gc.Caption = field.Name;
            // Dates get a minimum width of 90. Sorting and filtering options are not set here, so
            // they stay at the view's defaults.
            gc.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 90);
            gc.UnboundType = UnboundColumnType.DateTime;
            gc.Visible = true;
            gc.OptionsColumn.FixedWidth = true;
            gc.OptionsColumn.AllowEdit = canEdit;
            gc.OptionsColumn.FixedWidth = field.FieldInfo.HasFixedWidthInGrids;
            gc.OptionsColumn.AllowSize = !field.FieldInfo.HasFixedWidthInGrids;
            gc.ColumnEdit = rtb;

            gc.VisibleIndex = gridView.Columns.Count - 1;
        }

        internal static void AddColumnCheckBox(QuickStyleField field, ColumnView gridView, bool canEdit)
        {
            var repCheckEdit = new RepositoryItemCheckEdit
            {
                Name = Guid.NewGuid().ToString()
            };
            gridView.GridControl.RepositoryItems.Add(repCheckEdit);

            // Without a grayed state the check box has only checked and unchecked, matching the
            // Boolean unbound type.
            repCheckEdit.AllowGrayed = false;
            GridColumn gc = gridView.Columns.Add();
            gc.FieldName = field.Name;
            gc.Caption = field.Name;
            gc.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 28);
            gc.UnboundType = UnboundColumnType.Boolean;
            gc.Visible = true;
            gc.OptionsColumn.FixedWidth = true;
            gc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gc.OptionsFilter.AllowAutoFilter = false;
            gc.OptionsFilter.AllowFilter = false;
            gc.OptionsColumn.AllowEdit = canEdit;
            gc.OptionsColumn.FixedWidth = field.FieldInfo.HasFixedWidthInGrids;
            gc.OptionsColumn.AllowSize = !field.FieldInfo.HasFixedWidthInGrids;
            gc.ColumnEdit = repCheckEdit;

            gc.VisibleIndex = gridView.Columns.Count - 1;
        }

        internal static void AddColumnDropDownList(QuickStyleField field, ColumnView gridView, bool canEdit)
        {
            RepositoryItemComboBox rcb = new RepositoryItemComboBox
            {
                TextEditStyle = TextEditStyles.HideTextEditor
            };
            gridView.GridControl.RepositoryItems.Add(rcb);

            GridColumn gc = gridView.Columns.Add();
            gc.FieldName = field.Name;
            gc.Caption = field.Name;
            gc.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 90);
            gc.UnboundType = UnboundColumnType.String;
            gc.Visible = true;
            gc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gc.OptionsFilter.AllowAutoFilter = false;
            gc.OptionsFilter.AllowFilter = false;
            gc.OptionsColumn.AllowEdit = canEdit;
            gc.OptionsColumn.FixedWidth = field.FieldInfo.HasFixedWidthInGrids;
            gc.OptionsColumn.AllowSize = !field.FieldInfo.HasFixedWidthInGrids;
            gc.ColumnEdit = rcb;

            gc.VisibleIndex = gridView.Columns.Count - 1;

            // Test result fields take their items from the project's test results, read once while
            // the column is built.
            if (field.FieldMainType == QuickStyleFieldMainType.TestResult)
            {
                TestResultCollection testResults = field.Project.TestRunManager.GetAllTestResults();
                // The leading empty item lets a cell show or select no test result.
                rcb.Items.Add(string.Empty);
                foreach (var testResult in testResults)
                {
                    rcb.Items.Add(testResult.TitleIntelligent);
                }
            }
            else
            {
                // we use an instance of QuickStyleFieldPropertyGridProviderGenericDropDownList as a "storage" of drop down items defined
                // we cannot use field.FieldInfo because a FieldInfo value might have been overwritten with the field content value!
                var providerConcrete = (QuickStyleFieldPropertyGridProviderGenericDropDownList)field.FieldInfo;
                // AddRange expects an object array, hence the cast of the drop-down items before
                // copying them into the combo box.
                rcb.Items.AddRange(providerConcrete.DropDownItems.Cast<object>().ToArray());
            }
        }

        /// <summary>
        /// A single static handler shared by every hyperlink editor created here; it marks the
        /// open-link event as handled.
        /// </summary>
        static DevExpress.XtraEditors.Controls.OpenLinkEventHandler suppressOpenLink = (sender, e) =>
        {
            e.Handled = true; // disable opening the hyperlink in DevExpress HyperLinkEdit
        };

        internal static void AddColumnEditableHyperLink(QuickStyleField field, ColumnView gridView, bool canEdit)
        {
            RepositoryItemHyperLinkEdit rtb = new RepositoryItemHyperLinkEdit
            {
                Name = Guid.NewGuid().ToString(),
                TextEditStyle = TextEditStyles.Standard
            };
            gridView.GridControl.RepositoryItems.Add(rtb);
            // Subscribing before the column uses the editor means a click in any cell of this
            // column never launches the link.
            rtb.OpenLink += suppressOpenLink;

            GridColumn gc = gridView.Columns.Add();
            gc.FieldName = field.Name;
            gc.Caption = field.Name;
            gc.Width = Math.Max(field.FieldInfo.DefaultWidthInGrids, 75);
            gc.UnboundType = UnboundColumnType.String;
            gc.Visible = true;
            gc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gc.OptionsFilter.AllowAutoFilter = false;
            gc.OptionsFilter.AllowFilter = false;
            gc.OptionsColumn.AllowEdit = canEdit;
            gc.OptionsColumn.FixedWidth = field.FieldInfo.HasFixedWidthInGrids;
            gc.OptionsColumn.AllowSize = !field.FieldInfo.HasFixedWidthInGrids;
            gc.ColumnEdit = rtb;

            gc.VisibleIndex = gridView.Columns.Count - 1;
        }
    }
}
