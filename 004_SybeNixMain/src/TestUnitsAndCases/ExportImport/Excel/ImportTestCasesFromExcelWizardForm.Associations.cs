/*
 * Builds the column-to-field mapping for an Excel test-case import wizard, and drives the wizard's
 * navigation, cancellation and settings-file choice. A mapping pairs a source (a sheet column, a
 * macro or fixed text) with a destination (a fixed field, a quick style field or a named
 * attribute). Each mapping is an ExcelImportAssociationInformation stored as the Tag of a node in
 * associationsTreeView. Adding a mapping takes the used fixed field, quick field and column out of
 * their pick lists, and removing it puts them back. Four option checkboxes mirror the selected
 * mappings in both directions, guarded by _isInsideFillAssociationOptionsFromList, and most
 * handlers end with UpdateUI.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Tools;
using ZetaLongPaths;
using Ralvenor.VoyagerLibrary.Logging;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Main.Helper;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Properties;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Base;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Excel
{
	public partial class ImportTestCasesFromExcelWizardForm : ExtendedFormBase
	{
        #region Association

        /// <summary>
        /// The active destination tab picks the destination kind and the active source tab picks
        /// the source kind, giving nine cases. Any other tab combination throws. Each case reads
        /// Selection[0] of the relevant lists, so it needs a selected node in each. The new
        /// association goes straight to addAssociationToAssociationsTreeList without passing
        /// through checkAssociationValid.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
		{
			if (destinationTabControl.SelectedTabPage == destinationFieldsTabPage)
			{
				if (sourceTabControl.SelectedTabPage == sourceFieldsTabPage)
				{
					// A column source takes the column name from the first cell of the selected
					// node. The fixed destination is the enum value stored in the destination
					// node's Tag.
					var information = new ExcelImportAssociationInformation
					                  	{
					                  		SourceFieldName = sourceFieldsTreeView.Selection[0][0] as string,
					                  		SourceFieldType = ExcelImportSourceFieldType.Field,
					                  		DestinationFieldType = (ExcelImportDestinationFieldType) destinationFieldsTreeView.Selection[0].Tag
					                  	};
					addAssociationToAssociationsTreeList(information);
				}
				else if (sourceTabControl.SelectedTabPage == sourceMacrosTabPage)
				{
					var information = new ExcelImportAssociationInformation
										{
											SourceFieldName = sourceMacrosTreeView.Selection[0][0] as string,
											SourceFieldType = ExcelImportSourceFieldType.Macro,
											DestinationFieldType = (ExcelImportDestinationFieldType)destinationFieldsTreeView.Selection[0].Tag
					                  	};
					addAssociationToAssociationsTreeList(information);
				}
				else if(sourceTabControl.SelectedTabPage == sourceTextTabPage)
				{
					// A text source stores the trimmed literal text as SourceFieldName. That is
					// why text, unlike a column, has no pick-list entry to remove later.
					var information = new ExcelImportAssociationInformation
										{
											SourceFieldName = sourceTextTextEdit.Text.Trim(),
											SourceFieldType = ExcelImportSourceFieldType.Text,
											DestinationFieldType = (ExcelImportDestinationFieldType)destinationFieldsTreeView.Selection[0].Tag
					                  	};
					addAssociationToAssociationsTreeList(information);
				}
				else
					throw new Exception();
			}
			else if (destinationTabControl.SelectedTabPage == destinationQuickRowsTabPage)
			{
				if (sourceTabControl.SelectedTabPage == sourceFieldsTabPage)
				{
					// A quick destination keeps only the style field ID, which is looked up again
					// by ID for display and restore. It also stores the quick group column chosen
					// in quickGroupFieldComboBox.
					var information = new ExcelImportAssociationInformation
					{
						SourceFieldName = sourceFieldsTreeView.Selection[0][0] as string,
						SourceFieldType = ExcelImportSourceFieldType.Field,
						DestinationFieldType = ExcelImportDestinationFieldType.Quick,
						DestinationQuickStyleFieldID = ((QuickStyleField) quickStyleFieldTreeListControl.Selection[0].Tag).ID,
                        SourceQuickGroupFieldName = (string) quickGroupFieldComboBox.SelectedItem
					};
					addAssociationToAssociationsTreeList(information);
				}
				else if (sourceTabControl.SelectedTabPage == sourceMacrosTabPage)
				{
					var information = new ExcelImportAssociationInformation
					{
						SourceFieldName = sourceMacrosTreeView.Selection[0][0] as string,
						SourceFieldType = ExcelImportSourceFieldType.Macro,
						DestinationFieldType = ExcelImportDestinationFieldType.Quick,
						DestinationQuickStyleFieldID = ((QuickStyleField)quickStyleFieldTreeListControl.Selection[0].Tag).ID,
                        SourceQuickGroupFieldName = (string)quickGroupFieldComboBox.SelectedItem
					};
					addAssociationToAssociationsTreeList(information);
				}
				else if (sourceTabControl.SelectedTabPage == sourceTextTabPage)
				{
					var information = new ExcelImportAssociationInformation
					{
						SourceFieldName = sourceTextTextEdit.Text.Trim(),
						SourceFieldType = ExcelImportSourceFieldType.Text,
						DestinationFieldType = ExcelImportDestinationFieldType.Quick,
						DestinationQuickStyleFieldID = ((QuickStyleField)quickStyleFieldTreeListControl.Selection[0].Tag).ID,
                        SourceQuickGroupFieldName = (string)quickGroupFieldComboBox.SelectedItem
					};
					addAssociationToAssociationsTreeList(information);
				}
				else
					throw new Exception();
			}
			else if (destinationTabControl.SelectedTabPage == destinationAttributesTabPage)
			{
				if (sourceTabControl.SelectedTabPage == sourceFieldsTabPage)
				{
					// An attribute destination stores the nullable style type from Item2 of the
					// selected tuple, together with the trimmed attribute name the user typed or
					// picked.
					var information = new ExcelImportAssociationInformation
					{
						SourceFieldName = sourceFieldsTreeView.Selection[0][0] as string,
						SourceFieldType = ExcelImportSourceFieldType.Field,
						DestinationFieldType = ExcelImportDestinationFieldType.Attribute,
                        DestinationAttributeStyleFieldType = ((MyTuple<string, AttributeStyleFieldType?>) attributeTypeComboBox.SelectedItem).Item2,
						DestinationAttributeName = attributeNameComboBox.Text.Trim()
					};
					addAssociationToAssociationsTreeList(information);
				}
				else if (sourceTabControl.SelectedTabPage == sourceMacrosTabPage)
				{
					var information = new ExcelImportAssociationInformation
					{
						SourceFieldName = sourceMacrosTreeView.Selection[0][0] as string,
						SourceFieldType = ExcelImportSourceFieldType.Macro,
						DestinationFieldType = ExcelImportDestinationFieldType.Attribute,
                        DestinationAttributeStyleFieldType = ((MyTuple<string, AttributeStyleFieldType?>)attributeTypeComboBox.SelectedItem).Item2,
						DestinationAttributeName = attributeNameComboBox.Text.Trim()
					};
					addAssociationToAssociationsTreeList(information);
				}
				else if (sourceTabControl.SelectedTabPage == sourceTextTabPage)
				{
					var information = new ExcelImportAssociationInformation
					{
						SourceFieldName = sourceTextTextEdit.Text.Trim(),
						SourceFieldType = ExcelImportSourceFieldType.Text,
						DestinationFieldType = ExcelImportDestinationFieldType.Attribute,
                        DestinationAttributeStyleFieldType = ((MyTuple<string, AttributeStyleFieldType?>)attributeTypeComboBox.SelectedItem).Item2,
						DestinationAttributeName = attributeNameComboBox.Text.Trim()
					};
					addAssociationToAssociationsTreeList(information);
				}
				else
					throw new Exception();
			}
			else
				throw new Exception();

			// Runs after the association and the pick lists have changed, so the enabled state
			// matches the new lists.
			UpdateUI();
		}

		/// <summary>
		/// returns null on invalid
		/// </summary>
		private ExcelImportAssociationInformation checkAssociationValid(ExcelImportAssociationInformation information)
		{
			// Returns the same object when it is usable and null otherwise. A column source is
			// usable only if a column of that name, ignoring case, is still listed in
			// sourceFieldsTreeView. A macro always passes. Any other source type throws.
			switch (information.SourceFieldType)
			{
				case ExcelImportSourceFieldType.Field:
					if (!sourceFieldsTreeView.Nodes.Any(lvi => string.Compare(lvi[0] as string, information.SourceFieldName, StringComparison.OrdinalIgnoreCase) == 0))
						return null;
					else
						return information;
				case ExcelImportSourceFieldType.Macro:
					return information;
				default:
					throw new Exception();
			}
		}

		/// <summary>
		/// Counts nodes in associationsTreeView whose destination is Quick by walking only the
		/// top-level nodes. Every node's Tag must be an ExcelImportAssociationInformation, or the
		/// cast throws.
		/// </summary>
		int countQuickAssociations()
		{
			var res = 0;
			foreach (TreeListNode node in associationsTreeView.Nodes)
			{
				var information = (ExcelImportAssociationInformation) node.Tag;
				if(information.DestinationFieldType == ExcelImportDestinationFieldType.Quick)
					res++;
			}
			return res;
		}

		/// <summary>
		/// Ignores null, which is what checkAssociationValid returns for an unusable association,
		/// but still refreshes the UI. Otherwise it appends a row and removes the used entries from
		/// the pick lists so that they cannot be mapped twice.
		/// </summary>
		private void addAssociationToAssociationsTreeList(ExcelImportAssociationInformation information)
		{
			if (information != null)
			{
				// The second column is the display text for the destination: the attribute name,
				// the quick style field's name looked up by ID, or the enum's description for a
				// fixed field. The association object itself becomes the node's Tag.
				associationsTreeView.AppendNode(
				        new[]
                            { 
                                information.SourceFieldName,                                
                                information.DestinationFieldType == ExcelImportDestinationFieldType.Attribute ? 
                                information.DestinationAttributeName : 
                                information.DestinationFieldType == ExcelImportDestinationFieldType.Quick ? 
                                MainHost.Current.CurrentProject.QuickManager.GetQuickStyleFieldByID(information.DestinationQuickStyleFieldID).Name : 
                                StringHelper.GetEnumDescription(information.DestinationFieldType, true)
                            }, null, information);

				// A fixed destination field can be mapped only once, so its entry leaves the
				// destination list. Attribute destinations stay available for further mappings.
				// The loop stops at the first match so that it does not keep iterating a
				// collection it has just changed.
				if (information.DestinationFieldType != ExcelImportDestinationFieldType.Attribute
				    && information.DestinationFieldType != ExcelImportDestinationFieldType.Quick)
				{
					foreach (TreeListNode lvi in destinationFieldsTreeView.Nodes)
					{
						if ((ExcelImportDestinationFieldType) lvi.Tag == information.DestinationFieldType)
						{
							destinationFieldsTreeView.Nodes.Remove(lvi);
							break;
						}
					}
				}

				// Each quick style field is likewise consumed once, matched by ID against the
				// QuickStyleField held in each node's Tag.
				if (information.DestinationFieldType == ExcelImportDestinationFieldType.Quick)
				{
					foreach (TreeListNode lvi in quickStyleFieldTreeListControl.Nodes)
					{
						var quickStyleField = (QuickStyleField) lvi.Tag;
						if (quickStyleField.ID == information.DestinationQuickStyleFieldID)
						{
							quickStyleFieldTreeListControl.Nodes.Remove(lvi);
							break;
						}
					}
				}

				// Macros and text can be mapped repeatedly, so only field sources leave the column
				// list. The name match ignores case, as in checkAssociationValid.
				if (information.SourceFieldType == ExcelImportSourceFieldType.Field)
				{
					foreach (TreeListNode lvi in sourceFieldsTreeView.Nodes)
					{
						if (string.Compare(lvi[0] as string, information.SourceFieldName, StringComparison.OrdinalIgnoreCase) == 0)
						{
							sourceFieldsTreeView.Nodes.Remove(lvi);
							break;
						}
					}
				}
			}
			
			UpdateUI();
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			// The selection is copied into an array first because removing nodes changes
			// associationsTreeView.Selection. The first loop restores pick-list entries and the
			// second deletes the rows.
			var targets = associationsTreeView.Selection.Cast<TreeListNode>().ToArray();
			foreach (var target in targets)
			{
				var information = (ExcelImportAssociationInformation) target.Tag;

				if (information.DestinationFieldType != ExcelImportDestinationFieldType.Attribute
					&& information.DestinationFieldType != ExcelImportDestinationFieldType.Quick)
				{
					// A restored fixed field is appended to the end of the list, not at its former
					// position, with the enum value as Tag so that later lookups by Tag still
					// work. Image index 2 matches the icon used for destination fields.
					var lvi = destinationFieldsTreeView.AppendNode(new object[] { StringHelper.GetEnumDescription(information.DestinationFieldType, true) }, null, information.DestinationFieldType);
					lvi.SelectImageIndex = lvi.ImageIndex = 2;
				}

				if (information.DestinationFieldType == ExcelImportDestinationFieldType.Quick)
				{
					// The quick style field is fetched again by ID from the current project, so
					// the restored node's Tag is the object that QuickManager returns.
					var quickStyleField = MainHost.Current.CurrentProject.QuickManager.GetQuickStyleFieldByID(information.DestinationQuickStyleFieldID);
					quickStyleFieldTreeListControl.AppendNode(new object[] { quickStyleField.Name }, null, quickStyleField);
				}

				if(information.SourceFieldType == ExcelImportSourceFieldType.Field)
				{
					var table = (DataTable) previewGrid.DataSource;
					// The restored column node's Tag is the DataColumn of that name from the
					// preview table. For a name the table lacks, the DataColumnCollection indexer
					// gives null.
					var lvi = sourceFieldsTreeView.AppendNode(new[]{information.SourceFieldName}, null, table.Columns[information.SourceFieldName]);
					lvi.SelectImageIndex = lvi.ImageIndex = 3;
				}
			}

			foreach (var target in targets)
			{
				associationsTreeView.Nodes.Remove(target);
			}

			UpdateUI();
		}

		/// <summary>
		/// Editing the attribute name only changes whether a connect is possible, so refreshing the
		/// UI is enough here.
		/// </summary>
		private void attributeNameComboBox_EditValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}
		#endregion Association

		#region Events

		private void sourceTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			UpdateUI();
		}

		private void destinationTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			UpdateUI();
		}

		/// <summary>
		/// The flag stops this handler from writing back while fillAssociationOptionsFromList is
		/// setting the boxes from the selection. Without it, showing the first selected mapping
		/// would overwrite the options of every other selected mapping.
		/// </summary>
		private void associationsTrimWhiteSpacesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!_isInsideFillAssociationOptionsFromList)
			{
				UpdateUI();
			    fillAssociationOptionsToList();
			}
		}

		private void associationsFormatHtmlMultiLineCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!_isInsideFillAssociationOptionsFromList)
			{
				UpdateUI();
                fillAssociationOptionsToList();
			}
		}

		/// <summary>
		/// Copies all four checkbox states into every selected association. When several mappings
		/// are selected, one click sets the same value on all of them.
		/// </summary>
		private void fillAssociationOptionsToList()
		{
            foreach (TreeListNode lvi in associationsTreeView.Selection)
            {
                var information = (ExcelImportAssociationInformation)lvi.Tag;
                information.WantTrim = associationsTrimWhiteSpacesCheckBox.Checked;
                information.WantConvertLineBreaksToHtml = associationsFormatHtmlMultiLineCheckBox.Checked;
                information.WantDetectUrls = detectUrlsCheckBox.Checked;
                information.WantHtmlEncode = htmlEncodeTextCheckBox.Checked;
            }
		}

		/// <summary>
		/// Loads the option checkboxes from the selection. The flag is raised for the whole run so
		/// that the CheckedChanged handlers skip fillAssociationOptionsToList, and the finally
		/// block clears it even if a cast fails.
		/// </summary>
		private void fillAssociationOptionsFromList()
		{
			_isInsideFillAssociationOptionsFromList = true;
			try
			{
				// With nothing selected only the trim and HTML line-break boxes are cleared. The
				// URL and HTML-encode boxes keep their previous state.
				if (associationsTreeView.Selection.Count <= 0)
				{
					associationsTrimWhiteSpacesCheckBox.Checked = false;
					associationsFormatHtmlMultiLineCheckBox.Checked = false;
					return;
				}
				if (associationsTreeView.Selection.Count >= 1)
				{
					var assInfo = (ExcelImportAssociationInformation) associationsTreeView.Selection[0].Tag;
					associationsTrimWhiteSpacesCheckBox.Checked = assInfo.WantTrim;
					associationsFormatHtmlMultiLineCheckBox.Checked = assInfo.WantConvertLineBreaksToHtml;

                    detectUrlsCheckBox.Checked = assInfo.WantDetectUrls;
                    htmlEncodeTextCheckBox.Checked = assInfo.WantHtmlEncode;

					// Each further selected mapping that differs from the box's current value sets
					// that box to Indeterminate, and an Indeterminate box is not compared again.
					// Example: three mappings with WantTrim true, true and false give an
					// Indeterminate trim box, while the other boxes keep the first mapping's
					// values if the three agree.
					if (associationsTreeView.Selection.Count > 1)
					{
						for (int i = 1; i < associationsTreeView.Selection.Count; i++)
						{
							assInfo = (ExcelImportAssociationInformation) associationsTreeView.Selection[i].Tag;
							if (associationsTrimWhiteSpacesCheckBox.CheckState != CheckState.Indeterminate
							    && associationsTrimWhiteSpacesCheckBox.Checked != assInfo.WantTrim)
								associationsTrimWhiteSpacesCheckBox.CheckState = CheckState.Indeterminate;

							if (associationsFormatHtmlMultiLineCheckBox.CheckState != CheckState.Indeterminate
								&& associationsFormatHtmlMultiLineCheckBox.Checked != assInfo.WantConvertLineBreaksToHtml)
								associationsFormatHtmlMultiLineCheckBox.CheckState = CheckState.Indeterminate;

                            if (detectUrlsCheckBox.CheckState != CheckState.Indeterminate
                                && detectUrlsCheckBox.Checked != assInfo.WantDetectUrls)
                                detectUrlsCheckBox.CheckState = CheckState.Indeterminate;

                            if (htmlEncodeTextCheckBox.CheckState != CheckState.Indeterminate
                                && htmlEncodeTextCheckBox.Checked != assInfo.WantHtmlEncode)
                                htmlEncodeTextCheckBox.CheckState = CheckState.Indeterminate;
						}
					}
				}
			}
			finally
			{
				_isInsideFillAssociationOptionsFromList = false;
			}
		}

	    private void detectUrlsCheckBox_CheckedChanged(object sender, EventArgs e)
	    {
            if (!_isInsideFillAssociationOptionsFromList)
            {
                UpdateUI();
                fillAssociationOptionsToList();
            }
	    }

	    private void htmlEncodeTextCheckBox_CheckedChanged(object sender, EventArgs e)
	    {
            if (!_isInsideFillAssociationOptionsFromList)
            {
                UpdateUI();
                fillAssociationOptionsToList();
            }
	    }

		private void sourceFilePathTextBox_EditValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		/// <summary>
		/// Shows the full trace of the stored import exception as text in a modal window titled
		/// with the button's caption.
		/// </summary>
		private void detailedErrorsButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			var traceMessage = Logger.MakeTraceMessage(_exception);
			using (var form = new TextBoxForm())
			{
				form.Initialize(traceMessage, detailedErrorsButton.Caption);
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// Opens the stored exception in an object inspector so its properties can be browsed.
		/// </summary>
		private void underylingExceptionButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (var form = new ObjectInspectorForm(null, _exception))
			{
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// Back from the error page returns to the destination page. Handled stops the wizard's own
		/// Back step from also running.
		/// </summary>
		private void wizardControl_PrevClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
		{
			if (e.Page == errorOccurredWizardPage)
			{
				wizardControl.SelectedPage = destinationWizardPage;
				e.Handled = true;
			}
		}

		private void wizardControl_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
		{
			// Next from the destination page is handled here. The processing page is shown first,
			// and only then does coreProcess start the import.
			if (e.Page == destinationWizardPage)
			{
				e.Handled = true;
				
                wizardControl.SelectedPage = processingWizardPage;
				coreProcess();
			}
			else if (e.Page == sourceSelectWizardPage && ZlpSafeFileOperations.SafeFileExists(importSettingsFileTextEdit.Text.Trim()))
			{
				var settingsFile = new ZlpFileInfo(importSettingsFileTextEdit.Text.Trim());
				_info = ExcelImportInformationPersistanceManager.LoadFromJsonFile(settingsFile);
			}
		}

        /// <summary>
        /// Asks the worker to cancel, then polls every 200 ms until it stops. DoEvents keeps the UI
        /// thread pumping messages, because the worker's completion is delivered on that thread and
        /// IsBusy stays true until it has run.
        /// </summary>
        private void checkStopBackgroundWorker()
        {
            if (importBackgroundWorker.IsBusy)
            {
                importBackgroundWorker.CancelAsync();
                while (importBackgroundWorker.IsBusy)
                {
                    Thread.Sleep(200);
                    Application.DoEvents();
                }
            }
        }

		/// <summary>
		/// The behaviour depends on the current page. While processing, the user must confirm. On
		/// the success page the Cancel button acts as a close with OK. Anywhere else it closes with
		/// Cancel.
		/// </summary>
		private void wizardControl_CancelClick(object sender, CancelEventArgs e)
		{
			if (wizardControl.SelectedPage == processingWizardPage)
			{
				if (MyMessageBox.Show(new MyMessageBoxInformation
										{
											Owner = this,
											Text = Resources.SR_ConfirmCancelCopying,
											Caption = string.Format("SybeNix Management {0}", AppVersionInfo.Version.Major),
											Buttons = MessageBoxButtons.YesNo,
											Icon = MessageBoxIcon.Question,
											DefaultButton = MessageBoxDefaultButton.Button2
				                  		}) == DialogResult.Yes)
				{
				    // After a Yes, the worker is stopped before the wizard's normal cancel goes
				    // on, so the form does not close while the import is still running.
				    checkStopBackgroundWorker();
				}
				else
				{
					// After a No, both the cancel and the dialog result are reset so that the form
					// stays open and processing goes on.
					e.Cancel = true;
					DialogResult = DialogResult.None;
				}
			}
		    else if (wizardControl.SelectedPage == successWizardPage)
		    {
                // The wizard's cancel is suppressed so that the form closes with OK instead, which
                // reports the finished import as a success.
                e.Cancel = true;
                DialogResult = DialogResult.OK;
                Close();
		    }
			else
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}

			UpdateUI();
		}

		private void sourceFieldsTreeView_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			UpdateUI();
		}

		private void sourceFieldsTreeView_SelectionChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void destinationFieldsTreeView_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			UpdateUI();
		}

		private void destinationFieldsTreeView_SelectionChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void sourceMacrosTreeView_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{

			UpdateUI();
		}

		private void sourceMacrosTreeView_SelectionChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void attributeNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void attributeTypeComboBox_SelectedIndexChanged_1(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void associationsTreeView_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			fillAssociationOptionsFromList();
			UpdateUI();
		}

		private void associationsTreeView_SelectionChanged(object sender, EventArgs e)
		{
			fillAssociationOptionsFromList();
			UpdateUI();
		}

		private void attributeNameComboBox_TextChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void quickStyleFieldTreeListControl_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			UpdateUI();
		}

		private void quickStyleFieldTreeListControl_SelectionChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void quickGroupFieldComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void sourceTextTextEdit_EditValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		#endregion Events

		private void rowCountControl_ValueChanged(object sender, EventArgs e)
		{
			// A new row or column count changes the preview table's columns, so the mapping lists
			// are flagged for refilling before the preview is rebuilt.
			_mustRefillBindingsLists = true;
			UpdateUI();
			startUpdatePreview();
		}

		private void columnCountControl_ValueChanged(object sender, EventArgs e)
		{
			_mustRefillBindingsLists = true;
			UpdateUI();
			startUpdatePreview();
		}

		private void buttonBrowseImportSettings_Click(object sender, EventArgs e)
		{
			// Only JSON settings files are offered.
			using (var ofd = new OpenFileDialog
							 	{
							 		AddExtension = true,
							 		DereferenceLinks = true,
							 		ValidateNames = true,
							 		Filter = Resources.ExcelImportConfigFiles + "|*.json",
							 		FilterIndex = 0,
							 	})
			{
			    // The starting folder goes from most to least specific. The last folder used is
			    // the default, the folder of the path already typed overrides it when that folder
			    // exists, and an existing typed file is preselected.
			    ZlpDirectoryInfo initDir = ExcelImportInformationPersistanceManager.LastPersistanceFolderPath;
				if (ZlpSafeFileExtensions.SafeExists(initDir))
				{
					ofd.InitialDirectory = initDir.FullName;
				}
				if (!string.IsNullOrEmpty(importSettingsFileTextEdit.Text.Trim()) && Directory.Exists(Path.GetDirectoryName(importSettingsFileTextEdit.Text.Trim())))
				{
				    ofd.InitialDirectory = Path.GetDirectoryName(importSettingsFileTextEdit.Text.Trim());
				}
				if (!string.IsNullOrEmpty(importSettingsFileTextEdit.Text.Trim()) && File.Exists(importSettingsFileTextEdit.Text.Trim()))
				{
				    ofd.FileName = importSettingsFileTextEdit.Text.Trim();
				}

				if (ofd.ShowDialog(this) == DialogResult.OK)
				{
					importSettingsFileTextEdit.Text = ofd.FileName;
				    // Remembers the chosen folder for the next browse, then flags the table and
				    // mapping lists for refilling because a new settings file can change them.
				    ExcelImportInformationPersistanceManager.LastPersistanceFolderPath = new ZlpFileInfo(ofd.FileName).Directory;

					_mustRefillTablesList = true;
					_mustRefillBindingsLists = true;
					UpdateUI();
				}
			}
		}

		private void buttonExpandCollapseImportSettings_Click(object sender, EventArgs e)
		{
			_initialImportSettingsExpanded = !_initialImportSettingsExpanded;
			applyExpandCollapseImportSettingsPanel();
			UpdateUI();
		}

		/// <summary>
		/// Clicking the label toggles the panel in the same way as the expand/collapse button. The
		/// null arguments are fine because that handler does not read them.
		/// </summary>
		private void myLabelControl9_Click(object sender, EventArgs e)
		{
			buttonExpandCollapseImportSettings_Click(null, null);
		}

		private void buttonNoImportSettings_Click(object sender, EventArgs e)
		{
			// Clearing the path means that the source page's Next no longer finds a file, so no
			// settings are loaded.
			importSettingsFileTextEdit.Text = null;
			UpdateUI();
		}

		#region Form

		/// <summary>
		/// Disposes the designer's component container when disposing is true, then lets the base
		/// form release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Form
	}
}
