/*
 * Drives the pages of the wizard that imports test cases from a spreadsheet or XML file: choosing
 * the file, choosing a worksheet or named range, previewing it, and mapping its columns to test
 * case fields. Changes to earlier inputs only set the _mustRefillTablesList and
 * _mustRefillBindingsLists flags, and the lists are rebuilt when their page is entered. Settings
 * move between the controls and either the _info object (when set) or persisted values. Rebuilding
 * a list first saves the current state and then restores it, so the user's choices survive the
 * rebuild. Preview reloads are debounced through updatePreviewTimer.
 */
using DevExpress.XtraTreeList.Nodes;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Print;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Tools;
using Ralvenor.VoyagerLibrary.Tools.Storage;
using Ralvenor.VoyagerLibrary.WinForms.Common;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Excel
{
    public partial class ImportTestCasesFromExcelWizardForm : ExtendedFormBase
    {
        private void buttonBrowseForFile_Click(object sender, EventArgs e)
        {
            // Lets the user pick the source file; a new file marks the sheet list and the field
            // bindings as stale.
            using (var dlg = new OpenFileDialog())
            {
                dlg.AddExtension = true;
                dlg.DereferenceLinks = true;
                dlg.ValidateNames = true;
                dlg.Filter = Properties.Resources.SR_ImportTestCasesFromExcelWizardForm_buttonBrowseForFileClick_DocumentsXlsxlsx + @"|*.xls;*.xlsx|"
                             + Properties.Resources.SR_ImportTestCasesFromExcelWizardForm_buttonBrowseForFileClick_ZetaDataExchangeFiles + @"|*.xml";
                dlg.FilterIndex = 0;
                // The last folder used is shared through a static property, so the dialog opens
                // where that form last stored or read a file.
                string initialPath = PrintWithInternetExplorerForm.InitialStoreFolderPath;
                if (!string.IsNullOrEmpty(initialPath) && Directory.Exists(initialPath))
                {
                    dlg.InitialDirectory = initialPath;
                }
                // A folder taken from a path already typed in the box takes precedence over the
                // shared folder, because it is assigned second.
                if (!string.IsNullOrEmpty(sourceFilePathTextBox.Text.Trim()) && Directory.Exists(Path.GetDirectoryName(sourceFilePathTextBox.Text.Trim())))
                {
                    dlg.InitialDirectory = Path.GetDirectoryName(sourceFilePathTextBox.Text.Trim());
                }
                // The file is preselected only if it exists, not merely its folder.
                if (!string.IsNullOrEmpty(sourceFilePathTextBox.Text.Trim()) && File.Exists(sourceFilePathTextBox.Text.Trim()))
                {
                    dlg.FileName = sourceFilePathTextBox.Text.Trim();
                }
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    sourceFilePathTextBox.Text = dlg.FileName;
                    // Remembers the chosen folder for the next browse from this or the other form.
                    PrintWithInternetExplorerForm.InitialStoreFolderPath = Path.GetDirectoryName(dlg.FileName);
                    // Both lists depend on the file, so both are rebuilt lazily the next time
                    // their page is entered.
                    this._mustRefillTablesList = true;
                    this._mustRefillBindingsLists = true;
                    this.UpdateUI();
                }
            }
        }

        private void wizardControl_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Redirects navigation in native XML mode and rebuilds a page's lists on entry if they
        /// were marked stale.
        /// </summary>
        private void wizardControl_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            UpdateUI();
            // In native XML mode the table-selection and field-association pages are skipped in
            // both directions: source goes straight to destination, and going back from
            // destination returns to source.
            if (e.PrevPage == sourceSelectWizardPage && e.Page == tableSelectionWizardPage)
            {
                if (useNativeXmlFormat)
                {
                    e.Page = destinationWizardPage;
                }
            }
            else
            if (e.PrevPage == destinationWizardPage && e.Page == fieldAssociationsWizardPage)
            {
                if (useNativeXmlFormat)
                {
                    e.Page = sourceSelectWizardPage;
                }
            }
            if (e.Page == tableSelectionWizardPage)
            {
                if (this._mustRefillTablesList)
                {
                    // The flag is cleared before the refill, so a refill that ends in an exception
                    // is not retried until something marks it stale again.
                    this._mustRefillTablesList = false;
                    // A list source must be chosen before names can be read; worksheets are the
                    // default.
                    if (!this.tableRadioButton.Checked && !this.rangeRadioButton.Checked)
                    {
                        this.tableRadioButton.Checked = true;
                    }
                    refillTableList();
                }
            }
            else
            if (e.Page == fieldAssociationsWizardPage)
            {
                if (this._mustRefillBindingsLists)
                {
                    // This is cleared before refilling so that storeBindingLists, which
                    // refillBindingListSources calls, saves the current associations instead of
                    // skipping them.
                    this._mustRefillBindingsLists = false;
                    refillBindingListSources();
                }
            }
            UpdateUI();
        }

        private void wizardControl_FinishButtonClick(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Each change to the source selection invalidates the bindings and schedules a new
        /// preview.
        /// </summary>
        private void tableListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._mustRefillBindingsLists = true;
            UpdateUI();
            startUpdatePreview();
        }

        /// <summary>
        /// Switching between worksheets and named ranges changes what the list shows, so it is
        /// reloaded immediately.
        /// </summary>
        private void tableRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this._mustRefillBindingsLists = true;
            UpdateUI();
            refillTableList();
            startUpdatePreview();
        }

        private void rangeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this._mustRefillBindingsLists = true;
            UpdateUI();
            refillTableList();
            startUpdatePreview();
        }

        /// <summary>
        /// Fills the list with worksheet names or named range names from the current file, keeping
        /// the earlier selection where possible.
        /// </summary>
        private void refillTableList()
        {
            string[] items = tableRadioButton.Checked ? ExcelImportHelper.GetWorkbookWorksheetNames(sourceFilePathTextBox.Text.Trim()) : ExcelImportHelper.GetWorkbookNamedRangesNames(sourceFilePathTextBox.Text.Trim());
            // The old selection is remembered before clearing, so a name still in the new list is
            // selected again, compared ignoring case.
            string oldSelected = this.tableListView.SelectedItems.Count > 0 ? (string) this.tableListView.SelectedItems[0] : string.Empty;
            this.tableListView.Items.Clear();
            foreach (string item in items)
            {
                int idx = this.tableListView.Items.Add(item);
                if (!string.IsNullOrEmpty(oldSelected) && string.Compare(oldSelected, item, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    this.tableListView.SelectedIndex = idx;
                }
            }
            // If nothing matched, the first entry is selected so a table is always chosen when the
            // list isn't empty.
            if (this.tableListView.SelectedItems.Count <= 0 && this.tableListView.Items.Count > 0)
            {
                this.tableListView.SelectedIndex = 0;
            }

            // On every refill after the first, the current state is written to persistence first,
            // so the restore below reads back these values instead of those from an earlier
            // session.
            if (this._everRefilledTableList)
            {
                ExcelImportInformationLight info = new ExcelImportInformationLight();
                storeTableListState(ref info);
            }
            this._everRefilledTableList = true;
            // On the first refill this restores the last session's choices, or those in _info.
            restoreTableListState();
            UpdateUI();
        }

        /// <summary>
        /// Puts the radio buttons, selected table, cell window and header flag back into the
        /// controls, from _info if it is set and otherwise from persisted values.
        /// </summary>
        private void restoreTableListState()
        {
            if (_info == null)
            {
                // Each persisted value defaults to the control's current value, so a missing key
                // leaves the control unchanged.
                tableRadioButton.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("ImportTestCasesFromExcelForm.tableRadioButton.Checked", tableRadioButton.Checked));
                rangeRadioButton.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("ImportTestCasesFromExcelForm.rangeRadioButton.Checked", rangeRadioButton.Checked));
                string selectedTableName = ConvertHelper.ToString(PersistanceHelper.RestoreValue("ImportTestCasesFromExcelForm.tableListView.SelectedTableName", string.Empty));
                if (!string.IsNullOrEmpty(selectedTableName))
                {
                    // The saved name is selected only if the current file still has a sheet or
                    // range of that name, ignoring case.
                    foreach (string item in this.tableListView.Items)
                    {
                        if (string.Compare(item, selectedTableName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            this.tableListView.SelectedItem = item;
                            break;
                        }
                    }
                }
                startRowIndexControl.Value = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("ImportTestCasesFromExcelForm.startRowIndexControl.Value", (int)startRowIndexControl.Value));
                startColumnIndexControl.Value = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("ImportTestCasesFromExcelForm.startColumnIndexControl.Value", (int)startColumnIndexControl.Value));
                rowCountControl.Value = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("ImportTestCasesFromExcelForm.rowCountControl.Value", (int)rowCountControl.Value));
                columnCountControl.Value = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("ImportTestCasesFromExcelForm.columnCountControl.Value", (int)columnCountControl.Value));
                firstRowContainsHeadlineCheckBox.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("ImportTestCasesFromExcelForm.firstRowContainsHeadlineCheckBox.Checked", firstRowContainsHeadlineCheckBox.Checked));
            }
            else
            {
                // Unlike the persisted path, the _info path also restores the test case name
                // prefix and suffix.
                tableRadioButton.Checked = !_info.IsRange;
                rangeRadioButton.Checked = _info.IsRange;
                string selectedTableName = _info.SheetRangeName;
                if (!string.IsNullOrEmpty(selectedTableName))
                {
                    foreach (string item in this.tableListView.Items)
                    {
                        if (string.Compare(item, selectedTableName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            this.tableListView.SelectedItem = item;
                            break;
                        }
                    }
                }
                startRowIndexControl.Value = _info.StartRowIndex;
                startColumnIndexControl.Value = _info.StartColumnIndex;
                rowCountControl.Value = _info.RowCount;
                columnCountControl.Value = _info.ColumnCount;
                firstRowContainsHeadlineCheckBox.Checked = _info.FirstRowContainsHeader;
                testCasesNamePrefixTextBox.Text = _info.TestCaseNamePrefix;
                testCasesNameSuffixTextBox.Text = _info.TestCaseNameSuffix;
            }
        }

        /// <summary>
        /// Writes the selection and cell window both to persistence and into the given info; prefix
        /// and suffix go only into info, trimmed.
        /// </summary>
        private void storeTableListState(ref ExcelImportInformationLight info)
        {
            PersistanceHelper.SaveValue("ImportTestCasesFromExcelForm.tableRadioButton.Checked", tableRadioButton.Checked);
            PersistanceHelper.SaveValue("ImportTestCasesFromExcelForm.rangeRadioButton.Checked", rangeRadioButton.Checked);
            // An empty string is stored when nothing is selected, which restoreTableListState
            // treats as no saved selection.
            PersistanceHelper.SaveValue("ImportTestCasesFromExcelForm.tableListView.SelectedTableName", this.tableListView.SelectedItems.Count > 0 ? this.tableListView.SelectedItems[0] : string.Empty);
            PersistanceHelper.SaveValue("ImportTestCasesFromExcelForm.startRowIndexControl.Value", (int)startRowIndexControl.Value);
            PersistanceHelper.SaveValue("ImportTestCasesFromExcelForm.startColumnIndexControl.Value", (int)startColumnIndexControl.Value);
            PersistanceHelper.SaveValue("ImportTestCasesFromExcelForm.rowCountControl.Value", (int)rowCountControl.Value);
            PersistanceHelper.SaveValue("ImportTestCasesFromExcelForm.columnCountControl.Value", (int)columnCountControl.Value);
            PersistanceHelper.SaveValue("ImportTestCasesFromExcelForm.firstRowContainsHeadlineCheckBox.Checked", firstRowContainsHeadlineCheckBox.Checked);

            info.IsRange = rangeRadioButton.Checked;
            info.SheetRangeName = this.tableListView.SelectedItems.Count > 0 ? this.tableListView.SelectedItems[0] as string : string.Empty;
            info.StartRowIndex = (int)startRowIndexControl.Value;
            info.StartColumnIndex = (int)startColumnIndexControl.Value;
            info.RowCount = (int)rowCountControl.Value;
            info.ColumnCount = (int)columnCountControl.Value;
            info.FirstRowContainsHeader = firstRowContainsHeadlineCheckBox.Checked;
            info.TestCaseNamePrefix = testCasesNamePrefixTextBox.Text.Trim();
            info.TestCaseNameSuffix = testCasesNameSuffixTextBox.Text.Trim();
        }

        /// <summary>
        /// Refills the source and destination lists, then adds back the saved associations, each
        /// passed through checkAssociationValid.
        /// </summary>
        private void restoreBindingLists()
        {
            // When called from refillBindingListSources this does nothing, because that method's
            // reentry guard is still set.
            this.refillBindingListSources();

            if (null == _info)
            {
                string serializedAssociations = PersistanceHelper.RestoreValue("ImportTestCasesFromExcelForm.AssociationsSerialized") as string;
                if (!string.IsNullOrEmpty(serializedAssociations))
                {
                    ExcelImportAssociationInformationCollection associations = new ExcelImportAssociationInformationCollection();
                    // The stored string is first decoded by StringHelper into XML, and the
                    // collection is then built from that XML.
                    associations.FromXml(StringHelper.DeserializeFromString(serializedAssociations, true) as string);
                    associations.ForEach((asso) =>
                                             {
                                                 this.addAssociationToAssociationsTreeList(checkAssociationValid(asso));
                                             });
                }
            }
            else
            {
                // With _info set, its associations are used instead of persisted ones; a null
                // collection adds none.
                _info.Associations?.ForEach((asso) =>
                                             {
                                                 this.addAssociationToAssociationsTreeList(checkAssociationValid(asso));
                                             });
            }
            // The saved source text replaces the field's text; the trimmed current text is the
            // fallback.
            this.sourceTextTextEdit.Text = ConvertHelper.ToString(PersistanceHelper.RestoreValue("ImportTestCasesFromExcelForm.sourceTextTextEdit.Text", this.sourceTextTextEdit.Text.Trim()), this.sourceTextTextEdit.Text.Trim());
        }

        /// <summary>
        /// Saves the associations in the tree and the source text, but only while the bindings are
        /// current; when they are marked stale nothing is saved and info is left unchanged.
        /// </summary>
        private void storeBindingLists(ref ExcelImportInformationLight info)
        {
            if (!this._mustRefillBindingsLists)
            {
                ExcelImportAssociationInformationCollection associations = new ExcelImportAssociationInformationCollection();
                // Each top-level node's Tag must hold an ExcelImportAssociationInformation, or the
                // cast throws.
                associations.AddRange(associationsTreeView.Nodes.Cast<TreeListNode>().Select((item) => (ExcelImportAssociationInformation)item.Tag));
                PersistanceHelper.SaveValue("ImportTestCasesFromExcelForm.AssociationsSerialized", StringHelper.SerializeToString(associations.ToXml()));
                PersistanceHelper.SaveValue("ImportTestCasesFromExcelForm.sourceTextTextEdit.Text", this.sourceTextTextEdit.Text.Trim());
                info.Associations = associations;
            }
        }


        /// <summary>
        /// Returns true if the name, trimmed and ignoring case, is a field of the default attribute
        /// style for test cases of _parentTestUnit; for example " priority " matches a field named
        /// "Priority". It returns false for blank names or when no default style exists.
        /// </summary>
        private bool isAttributeStyleFieldName(string name)
        {
            if (!string.IsNullOrEmpty(name) && name.Trim().Length > 0)
            {
                AttributeStyleDefaultController attStyleCtrl = new AttributeStyleDefaultController(MainHost.Current.CurrentProject);
                AttributeStyle def = attStyleCtrl.GetDefaultAttributeStyleForTestCases(this._parentTestUnit);
                if (null != def)
                {
                    return def.Fields.Any((field) => string.Compare(name.Trim(), field.Name.Trim(), StringComparison.OrdinalIgnoreCase) == 0);
                }
            }
            return false;
        }

        /// <summary>
        /// Rebuilds every list used to map source columns to destination fields, then restores the
        /// associations, saving the current ones first if the lists were filled before.
        /// </summary>
        private void refillBindingListSources()
        {
            // The guard stops reentry, since restoreBindingLists calls this method again; the
            // finally block resets it even if filling throws.
            if (!this._isInsideRefillBindingListSources)
            {
                this._isInsideRefillBindingListSources = true;
                try
                {
                    this.sourceFieldsTreeView.Nodes.Clear();
                    this.sourceMacrosTreeView.Nodes.Clear();
                    this.destinationFieldsTreeView.Nodes.Clear();
                    this.quickStyleFieldTreeListControl.Nodes.Clear();
                    this.quickGroupFieldComboBox.Properties.Items.Clear();
                    this.attributeNameComboBox.Properties.Items.Clear();
                    this.attributeTypeComboBox.Properties.Items.Clear();

                    foreach (string macroName in ExcelImportHelper.GetSourceMacroNames())
                    {
                        var node = this.sourceMacrosTreeView.AppendNode(new object[] { macroName }, null, macroName);
                        // Image indexes pick the node icon: 5 for macros, 3 for source columns, 2
                        // for destination fields.
                        node.ImageIndex = node.SelectImageIndex = 5;
                    }

                    // Source columns come from the preview table, so the preview must have been
                    // loaded; a null DataSource would throw here.
                    foreach (DataColumn col in ((DataTable)this.previewGrid.DataSource).Columns)
                    {
                        var node = this.sourceFieldsTreeView.AppendNode(new object[] { col.ColumnName }, null, col);
                        node.ImageIndex = node.SelectImageIndex = 3;

                        int idx = this.quickGroupFieldComboBox.Properties.Items.Add(col.ColumnName);
                        // A column whose name contains "ID" as a whole, case-sensitive word is
                        // preselected as the group field; "Test ID" matches, but "IDs", "Test_ID"
                        // and "id" don't. If several match, the last one wins.
                        if (Regex.IsMatch(col.ColumnName, @"\bID\b"))
                        {
                            this.quickGroupFieldComboBox.SelectedIndex = idx;
                        }
                    }

                    foreach (ExcelImportDestinationFieldType itemType in Enum.GetValues(typeof(ExcelImportDestinationFieldType)))
                    {
                        // Attribute and Quick targets are left out of this tree; they are chosen
                        // through the attribute and quick style controls.
                        if (itemType != ExcelImportDestinationFieldType.Attribute && itemType != ExcelImportDestinationFieldType.Quick)
                        {
                            var node = this.destinationFieldsTreeView.AppendNode(new object[] { StringHelper.GetEnumDescription(itemType, true) }, null, itemType);
                            node.ImageIndex = node.SelectImageIndex = 2;
                        }
                    }

                    // The parent test unit's effective default quick style is used when there is
                    // one; otherwise the project's.
                    var defaultQuickStyle = null == _parentTestUnit ? ((IQuickStyleDefaultAware)MainHost.Current.CurrentProject).EffectiveDefaultQuickStyleForNewTestCases : ((IQuickStyleDefaultAware)_parentTestUnit).EffectiveDefaultQuickStyleForNewTestCases;
                    if (null != defaultQuickStyle)
                    {
                        // Only text fields of the quick style are offered as targets.
                        foreach (QuickStyleField field in defaultQuickStyle.Fields.Where((f) => f.FieldMainType == QuickStyleFieldMainType.Text))
                        {
                            this.quickStyleFieldTreeListControl.AppendNode(new object[] { field.Name }, null, field);
                        }
                    }

                    // The first entry carries a null type and stands for automatic type detection;
                    // Text is then preselected among the real types.
                    this.attributeTypeComboBox.Properties.Items.Add(new MyTuple<string, AttributeStyleFieldType?>(Properties.Resources.ImportTestCasesFromExcelWizardForm_refillBindingListSources__Automatic_, null));
                    foreach (AttributeStyleFieldType itemType in Enum.GetValues(typeof(AttributeStyleFieldType)))
                    {
                        var idx = this.attributeTypeComboBox.Properties.Items.Add(new MyTuple<string, AttributeStyleFieldType?>(StringHelper.GetEnumDescription(itemType, true), itemType));
                        if (itemType == AttributeStyleFieldType.Text)
                        {
                            this.attributeTypeComboBox.SelectedIndex = idx;
                        }
                    }

                    AttributeStyleDefaultController attStyleCtrl = new AttributeStyleDefaultController(MainHost.Current.CurrentProject);
                    AttributeStyle defaultAttStyle = attStyleCtrl.GetDefaultAttributeStyleForTestCases(this._parentTestUnit);
                    // Without a default attribute style, every attribute name already used on test
                    // cases in the project is offered instead.
                    if (null == defaultAttStyle)
                    {
                        foreach (string item in MainHost.Current.CurrentProject.AttributeManager.GetAllDistinctAttributeNames("TestCases"))
                        {
                            this.attributeNameComboBox.Properties.Items.Add(item);
                        }
                    }
                    else
                    {
                        foreach (AttributeStyleField item in defaultAttStyle.Fields)
                        {
                            this.attributeNameComboBox.Properties.Items.Add(item.Name);
                        }
                    }

                    // After the first fill, the current associations are saved before the tree is
                    // cleared, so restoreBindingLists reads them back.
                    if (this._everRefilledBindingsLists)
                    {
                        ExcelImportInformationLight info = new ExcelImportInformationLight();
                        storeBindingLists(ref info);
                    }
                    this._everRefilledBindingsLists = true;
                    this.associationsTreeView.Nodes.Clear();
                    this.restoreBindingLists();
                }
                finally
                {
                    this._isInsideRefillBindingListSources = false;
                }
            }
        }

        /// <summary>
        /// Returns false if an attribute association already targets this name, compared ignoring
        /// case against the node's second column; other destination types are not checked.
        /// </summary>
        private bool canAddAttributeWithName(string attributeName)
        {
            foreach (TreeListNode node in this.associationsTreeView.Nodes)
            {
                var asso = (ExcelImportAssociationInformation)node.Tag;
                if (asso.DestinationFieldType == ExcelImportDestinationFieldType.Attribute && string.Compare(node[1] as string, attributeName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Moving the start cell changes the columns read, so the bindings are marked stale and the
        /// preview is rescheduled.
        /// </summary>
        private void startRowIndexControl_ValueChanged(object sender, EventArgs e)
        {
            this._mustRefillBindingsLists = true;
            this.UpdateUI();
            this.startUpdatePreview();
        }

        private void startColumnIndexControl_ValueChanged(object sender, EventArgs e)
        {
            this._mustRefillBindingsLists = true;
            this.UpdateUI();
            this.startUpdatePreview();
        }

        private void firstRowContainsHeadlineCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this._mustRefillBindingsLists = true;
            this.UpdateUI();
            this.startUpdatePreview();
        }

        /// <summary>
        /// Restarting the timer postpones the reload, so a quick series of changes results in one
        /// preview after the last change.
        /// </summary>
        private void startUpdatePreview()
        {
            this.updatePreviewTimer.Stop();
            this.updatePreviewTimer.Start();
        }

        private void updatePreviewTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire once per series of changes.
            this.updatePreviewTimer.Stop();
            this.doUpdatePreview();
        }

        /// <summary>
        /// Reads the selected sheet or range from the file into a DataTable using the current
        /// settings, and binds it to the preview grid whose columns refillBindingListSources later
        /// reads.
        /// </summary>
        private void doUpdatePreview()
        {
            using (new WaitCursor(this))
            {
                ExcelImportInformation info = this.buildInfos();
                DataTable tbl = ExcelImportHelper.GetTable(info.SheetRangeName, info.IsRange, info.FirstRowContainsHeader, info.StartRowIndex, info.StartColumnIndex, info.RowCount, info.ColumnCount, info.SourceFilePath);
                this.previewGrid.DataSource = null;
                this.previewGrid.DataSource = tbl;
                this.UpdateUI();
            }
        }
    }
}
