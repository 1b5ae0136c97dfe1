/*
 * Builds the list of associations that map bug tracker data onto test case fields for an import,
 * and keeps the pick lists on the form in step with that list. The Connect handler reads which
 * source tab (field, macro or free text) and which destination tab (fixed test case field, quick
 * style field or attribute) are active, and turns the current selections into one association.
 * addAssociationToAssociationsTreeList checks the association, appends it as a row whose Tag is
 * the association object, and removes the source field and single-use destination entries it used
 * from their lists. Remove reverses part of that. Four option checkboxes mirror the options of the
 * selected associations and write edits back, with a flag so loading them does not write back.
 * Most other control events only refresh the UI; filter changes also set mustRefillWorkItemList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Tools;
using ZetaLongPaths;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker
{
    public partial class ImportIssuesAsTestCasesFromBugTrackerWizardForm : ExtendedFormBase
    {
        /// <summary>
        /// Dispatches on the pair of active tab pages, three destinations by up to three sources,
        /// and reads the selections it needs directly. It relies on the relevant lists each having
        /// a selected node, because Selection[0] is read without a check. Any tab page outside the
        /// expected ones raises an exception before UpdateUI runs.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            // Fixed destination: the destination enum value comes from the Tag of the first
            // selected node in destinationFieldsTreeView, which holds the enum value itself, as
            // buttonRemove_Click also does when it appends nodes back.
            if (destinationTabControl.SelectedTabPage == destinationFieldsTabPage)
            {
                if (sourceTabControl.SelectedTabPage == sourceFieldsTabPage)
                {
                    // The source field name is the text in column 0 of the first selected source
                    // node, not its Tag.
                    BugTrackerImportIntoTestCasesAssociationInformation associationInformation =
                        new BugTrackerImportIntoTestCasesAssociationInformation
                        {
                            SourceFieldName = sourceFieldsTreeView.Selection[0][0] as string,
                            SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Field,
                            DestinationFieldType = (BugTrackerImportIntoTestCasesDestinationFieldType)destinationFieldsTreeView.Selection[0].Tag
                        };
                    // The association is built even if it turns out invalid;
                    // addAssociationToAssociationsTreeList decides whether it is really added.
                    addAssociationToAssociationsTreeList(associationInformation);
                }
                else if (sourceTabControl.SelectedTabPage == sourceMacrosTabPage)
                {
                    BugTrackerImportIntoTestCasesAssociationInformation associationInformation =
                        new BugTrackerImportIntoTestCasesAssociationInformation
                        {
                            SourceFieldName = sourceMacrosTreeView.Selection[0][0] as string,
                            SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Macro,
                            DestinationFieldType = (BugTrackerImportIntoTestCasesDestinationFieldType)destinationFieldsTreeView.Selection[0].Tag
                        };
                    addAssociationToAssociationsTreeList(associationInformation);
                }
                else if (sourceTabControl.SelectedTabPage == sourceTextTabPage)
                {
                    // Free text is trimmed here, so "  abc " is stored as "abc" and
                    // whitespace-only input becomes empty, which
                    // canAddAssociationToAssociationsTreeList then rejects.
                    BugTrackerImportIntoTestCasesAssociationInformation associationInformation =
                        new BugTrackerImportIntoTestCasesAssociationInformation
                        {
                            SourceFieldName = sourceTextTextEdit.Text.Trim(),
                            SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Text,
                            DestinationFieldType = (BugTrackerImportIntoTestCasesDestinationFieldType)destinationFieldsTreeView.Selection[0].Tag
                        };
                    addAssociationToAssociationsTreeList(associationInformation);
                }
                else
                    throw new Exception();
            }
            else if (destinationTabControl.SelectedTabPage == destinationQuickRowsTabPage)
            {
                if (sourceTabControl.SelectedTabPage == sourceFieldsTabPage)
                {
                    // Quick destination: the target is identified by the ID of the QuickStyleField
                    // in the first selected quick style node's Tag, and the combo box's selected
                    // item is stored as the group field name. The source tab checks run in a
                    // different order here than in the other branches, but they cover the same
                    // three cases.
                    BugTrackerImportIntoTestCasesAssociationInformation associationInformation =
                        new BugTrackerImportIntoTestCasesAssociationInformation
                        {
                            SourceFieldName = sourceFieldsTreeView.Selection[0][0] as string,
                            SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Field,
                            DestinationFieldType = BugTrackerImportIntoTestCasesDestinationFieldType.Quick,
                            DestinationQuickStyleFieldID = ((SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.QuickStyleField)quickStyleFieldTreeListControl.Selection[0].Tag).ID,
                            SourceQuickGroupFieldName = (string)quickGroupFieldComboBox.SelectedItem
                        };
                    addAssociationToAssociationsTreeList(associationInformation);
                }
                else if (sourceTabControl.SelectedTabPage == sourceTextTabPage)
                {
                    BugTrackerImportIntoTestCasesAssociationInformation associationInformation =
                        new BugTrackerImportIntoTestCasesAssociationInformation
                        {
                            SourceFieldName = sourceTextTextEdit.Text.Trim(),
                            SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Text,
                            DestinationFieldType = BugTrackerImportIntoTestCasesDestinationFieldType.Quick,
                            DestinationQuickStyleFieldID = ((SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.QuickStyleField)quickStyleFieldTreeListControl.Selection[0].Tag).ID,
                            SourceQuickGroupFieldName = (string)quickGroupFieldComboBox.SelectedItem
                        };
                    addAssociationToAssociationsTreeList(associationInformation);
                }
                else if (sourceTabControl.SelectedTabPage == sourceMacrosTabPage)
                {
                    BugTrackerImportIntoTestCasesAssociationInformation associationInformation =
                        new BugTrackerImportIntoTestCasesAssociationInformation
                        {
                            SourceFieldName = sourceMacrosTreeView.Selection[0][0] as string,
                            SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Macro,
                            DestinationFieldType = BugTrackerImportIntoTestCasesDestinationFieldType.Quick,
                            DestinationQuickStyleFieldID = ((SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.QuickStyleField)quickStyleFieldTreeListControl.Selection[0].Tag).ID,
                            SourceQuickGroupFieldName = (string)quickGroupFieldComboBox.SelectedItem
                        };
                    addAssociationToAssociationsTreeList(associationInformation);
                }
                else
                    throw new Exception();
            }
            else if (destinationTabControl.SelectedTabPage == destinationAttributesTabPage)
            {
                if (sourceTabControl.SelectedTabPage == sourceFieldsTabPage)
                {
                    // Attribute destination: the field type is Item2 of the MyTuple selected in
                    // attributeTypeComboBox, and the name is the trimmed combo text, so a typed
                    // name that is not in the list is also accepted.
                    BugTrackerImportIntoTestCasesAssociationInformation associationInformation =
                        new BugTrackerImportIntoTestCasesAssociationInformation
                        {
                            SourceFieldName = sourceFieldsTreeView.Selection[0][0] as string,
                            SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Field,
                            DestinationFieldType = BugTrackerImportIntoTestCasesDestinationFieldType.Attribute,
                            DestinationAttributeStyleFieldType = ((MyTuple<string, SybeNix.Runtime.Code.BusinessLogic.Attributes.AttributeStyleFieldType>)attributeTypeComboBox.SelectedItem).Item2,
                            DestinationAttributeName = attributeNameComboBox.Text.Trim()
                        };
                    addAssociationToAssociationsTreeList(associationInformation);
                }
                else if (sourceTabControl.SelectedTabPage == sourceMacrosTabPage)
                {
                    BugTrackerImportIntoTestCasesAssociationInformation associationInformation =
                        new BugTrackerImportIntoTestCasesAssociationInformation
                        {
                            SourceFieldName = sourceMacrosTreeView.Selection[0][0] as string,
                            SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Macro,
                            DestinationFieldType = BugTrackerImportIntoTestCasesDestinationFieldType.Attribute,
                            DestinationAttributeStyleFieldType = ((MyTuple<string, SybeNix.Runtime.Code.BusinessLogic.Attributes.AttributeStyleFieldType>)attributeTypeComboBox.SelectedItem).Item2,
                            DestinationAttributeName = attributeNameComboBox.Text.Trim()
                        };
                    addAssociationToAssociationsTreeList(associationInformation);
                }
                else if (sourceTabControl.SelectedTabPage == sourceTextTabPage)
                {
                    BugTrackerImportIntoTestCasesAssociationInformation associationInformation =
                        new BugTrackerImportIntoTestCasesAssociationInformation
                        {
                            SourceFieldName = sourceTextTextEdit.Text.Trim(),
                            SourceFieldType = BugTrackerImportIntoTestCasesSourceFieldType.Text,
                            DestinationFieldType = BugTrackerImportIntoTestCasesDestinationFieldType.Attribute,
                            DestinationAttributeStyleFieldType = ((MyTuple<string, SybeNix.Runtime.Code.BusinessLogic.Attributes.AttributeStyleFieldType>)attributeTypeComboBox.SelectedItem).Item2,
                            DestinationAttributeName = attributeNameComboBox.Text.Trim()
                        };
                    addAssociationToAssociationsTreeList(associationInformation);
                }
                else
                    throw new Exception();
            }
            else
                throw new Exception();
            // Runs after every successful branch, including when the association was rejected, so
            // buttons and lists reflect the new state.
            UpdateUI();
        }

        /// <summary>
        /// Returns the association unchanged when it can still be used and null when it cannot.
        /// Macro and Text sources pass as they are. A Field source passes only while a node with
        /// the same name, ignoring case, is still in sourceFieldsTreeView. Any other source type
        /// throws.
        /// </summary>
        private BugTrackerImportIntoTestCasesAssociationInformation checkAssociationValid(BugTrackerImportIntoTestCasesAssociationInformation information)
        {
            switch (information.SourceFieldType)
            {
                case BugTrackerImportIntoTestCasesSourceFieldType.Macro:
                    {
                        return information;
                    }
                case BugTrackerImportIntoTestCasesSourceFieldType.Field:
                    {
                        // Only top-level nodes are scanned. Column 0 is compared, so "Title"
                        // matches a node showing "title".
                        foreach (TreeListNode sourceFieldsTreeViewNode in sourceFieldsTreeView.Nodes)
                        {
                            if (string.Compare(sourceFieldsTreeViewNode[0] as string, information.SourceFieldName, StringComparison.OrdinalIgnoreCase) == 0)
                                return information;
                        }
                        // A field that has been moved out of the source list because it is already
                        // associated ends up here and yields null.
                        return null;
                    }
                case BugTrackerImportIntoTestCasesSourceFieldType.Text:
                    return information;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Returns false when an attribute association with the same name, ignoring case, already
        /// exists. It relies on column 1 of attribute rows holding DestinationAttributeName, which
        /// is what addAssociationToAssociationsTreeList writes there.
        /// </summary>
        private bool canAddAttributeWithName(string attributeName)
        {
            foreach (TreeListNode destinationFieldsTreeViewNode in associationsTreeView.Nodes)
            {
                // Rows of other destination types are skipped, so an attribute named like a fixed
                // field's description does not block it.
                if (((BugTrackerImportIntoTestCasesAssociationInformation)destinationFieldsTreeViewNode.Tag).DestinationFieldType == BugTrackerImportIntoTestCasesDestinationFieldType.Attribute)
                {
                    if (string.Compare(destinationFieldsTreeViewNode[1] as string, attributeName, StringComparison.OrdinalIgnoreCase) == 0)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Counts association rows whose destination is Quick by casting each row's Tag back to the
        /// association. It returns 0 for an empty list.
        /// </summary>
        private int countQuickAssociations()
        {
            int count = 0;
            foreach (TreeListNode destinationFieldsTreeViewNode in associationsTreeView.Nodes)
            {
                if (((BugTrackerImportIntoTestCasesAssociationInformation)destinationFieldsTreeViewNode.Tag).DestinationFieldType == BugTrackerImportIntoTestCasesDestinationFieldType.Quick)
                    count++;
            }
            return count;
        }

        /// <summary>
        /// Reports whether a name matches a field of the default attribute style for test cases of
        /// _parentTestUnit. Null, empty or whitespace-only names return false without looking up
        /// the style.
        /// </summary>
        private bool isAttributeStyleFieldName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;
            if (name.Trim().Length <= 0)
                return false;
            // A controller is created for the current project on each call, so the default style
            // is looked up again every time and not cached.
            SybeNix.Runtime.Code.BusinessLogic.Attributes.AttributeStyleDefaultController attributeStyleDefaultController = new SybeNix.Runtime.Code.BusinessLogic.Attributes.AttributeStyleDefaultController(MainHost.Current.CurrentProject);
            SybeNix.Runtime.Code.BusinessLogic.Attributes.AttributeStyle attributeStyle = attributeStyleDefaultController.GetDefaultAttributeStyleForTestCases(_parentTestUnit);
            // When no default attribute style exists for the test unit, no name can match.
            if (attributeStyle == null)
                return false;
            // Both sides are trimmed before the EqualsNoCase comparison, so surrounding spaces on
            // either the input or the field name do not matter.
            return attributeStyle.Fields.Any(field => name.Trim().EqualsNoCase(field.Name.Trim()));
        }

        /// <summary>
        /// Single entry point for adding a row, used by Connect and by the standard associations.
        /// Rejected associations, including null, are ignored without any message. Accepted ones
        /// are appended, and the entries they consumed are removed so they cannot be picked twice.
        /// </summary>
        private void addAssociationToAssociationsTreeList(BugTrackerImportIntoTestCasesAssociationInformation information)
        {
            if (canAddAssociationToAssociationsTreeList(information))
            {
                // Column 0 shows the source name. Column 1 shows the attribute name, the quick
                // style field's name looked up by ID in the current project, or the enum
                // description for fixed fields. The association object goes into Tag, where the
                // rest of the form reads it back.
                associationsTreeView.AppendNode(
                    new object[]
                    {
                        information.SourceFieldName,
                        information.DestinationFieldType == BugTrackerImportIntoTestCasesDestinationFieldType.Attribute
                            ? information.DestinationAttributeName
                            : information.DestinationFieldType == BugTrackerImportIntoTestCasesDestinationFieldType.Quick
                                ? MainHost.Current.CurrentProject.QuickManager.GetQuickStyleFieldByID(information.DestinationQuickStyleFieldID).Name
                                : StringHelper.GetEnumDescription(information.DestinationFieldType, true)
                    },
                    null, information);
                // Fixed destinations are single-use: the matching node, found by comparing its
                // enum Tag, is removed from destinationFieldsTreeView. Attribute and Quick
                // destinations are handled separately because they are not entries of that list.
                if (information.DestinationFieldType != BugTrackerImportIntoTestCasesDestinationFieldType.Attribute && information.DestinationFieldType != BugTrackerImportIntoTestCasesDestinationFieldType.Quick)
                {
                    foreach (TreeListNode destinationFieldsTreeViewNode in destinationFieldsTreeView.Nodes)
                    {
                        if ((BugTrackerImportIntoTestCasesDestinationFieldType)destinationFieldsTreeViewNode.Tag == information.DestinationFieldType)
                        {
                            destinationFieldsTreeView.Nodes.Remove(destinationFieldsTreeViewNode);
                            // Leaves the loop right after Remove, so the enumeration does not go
                            // on over a collection that has just changed. Only the first match is
                            // removed.
                            break;
                        }
                    }
                }
                // The quick style field that was used, matched by ID, is taken out of
                // quickStyleFieldTreeListControl so the same quick target cannot be connected
                // twice.
                if (information.DestinationFieldType == BugTrackerImportIntoTestCasesDestinationFieldType.Quick)
                {
                    foreach (TreeListNode quickStyleFieldTreeListControlNodeNode in quickStyleFieldTreeListControl.Nodes)
                    {
                        if (((SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.QuickStyleField)quickStyleFieldTreeListControlNodeNode.Tag).ID == information.DestinationQuickStyleFieldID)
                        {
                            quickStyleFieldTreeListControl.Nodes.Remove(quickStyleFieldTreeListControlNodeNode);
                            break;
                        }
                    }
                }
                // A field source is consumed: its node, matched by name ignoring case, leaves
                // sourceFieldsTreeView. That is why later checks treat "still present in the
                // source list" as "not yet associated". Macros and text stay reusable.
                if (information.SourceFieldType == BugTrackerImportIntoTestCasesSourceFieldType.Field)
                {
                    foreach (TreeListNode sourceFieldsTreeViewNode in sourceFieldsTreeView.Nodes)
                    {
                        if (string.Compare(sourceFieldsTreeViewNode[0] as string, information.SourceFieldName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            sourceFieldsTreeView.Nodes.Remove(sourceFieldsTreeViewNode);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false for null. Otherwise it validates the source by type and then defers to the
        /// destination check. An unknown source type throws ArgumentOutOfRangeException, not false.
        /// </summary>
        private bool canAddAssociationToAssociationsTreeList(BugTrackerImportIntoTestCasesAssociationInformation information)
        {
            if (information == null)
                return false;
            switch (information.SourceFieldType)
            {
                case BugTrackerImportIntoTestCasesSourceFieldType.Field:
                    // A field source is valid only while it is still listed in
                    // sourceFieldsTreeView, which also rejects a field that is already associated,
                    // because adding an association removes its node.
                    foreach (TreeListNode sourceFieldsTreeViewNode in sourceFieldsTreeView.Nodes)
                    {
                        if (string.Compare(sourceFieldsTreeViewNode[0] as string, information.SourceFieldName, StringComparison.OrdinalIgnoreCase) == 0)
                            return checkDestinationCanAddAssociationToAssociationsTreeList(information);
                    }
                    return false;
                case BugTrackerImportIntoTestCasesSourceFieldType.Macro:
                    // A macro must appear in GetSourceMacroNames(); Contains uses the default
                    // string comparison there, unlike the case-insensitive field check.
                    return BugTrackerImportIntoTestCasesImportController.GetSourceMacroNames().Contains(information.SourceFieldName) && checkDestinationCanAddAssociationToAssociationsTreeList(information);
                case BugTrackerImportIntoTestCasesSourceFieldType.Text:
                    {
                        // Text must contain at least one non-whitespace character. Connect trims
                        // the text, but standard associations pass through unchanged, so both
                        // checks are kept.
                        if (string.IsNullOrEmpty(information.SourceFieldName))
                            return false;
                        if (information.SourceFieldName.Trim().Length <= 0)
                            return false;
                        return checkDestinationCanAddAssociationToAssociationsTreeList(information);
                    }
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Only a guard on the destination type: each of the nine listed values is accepted, and
        /// any other value throws. It checks no duplicates; fixed fields are kept single-use by
        /// removing them from the destination list instead.
        /// </summary>
        private static bool checkDestinationCanAddAssociationToAssociationsTreeList(BugTrackerImportIntoTestCasesAssociationInformation information)
        {
            switch (information.DestinationFieldType)
            {
                case BugTrackerImportIntoTestCasesDestinationFieldType.TestCaseName:
                case BugTrackerImportIntoTestCasesDestinationFieldType.TestCaseEstimatedDuration:
                case BugTrackerImportIntoTestCasesDestinationFieldType.TestCasePrerequisites:
                case BugTrackerImportIntoTestCasesDestinationFieldType.TestCaseTestSteps:
                case BugTrackerImportIntoTestCasesDestinationFieldType.TestCaseExpectedResults:
                case BugTrackerImportIntoTestCasesDestinationFieldType.TestCaseDescription:
                case BugTrackerImportIntoTestCasesDestinationFieldType.Hierarchy:
                case BugTrackerImportIntoTestCasesDestinationFieldType.Attribute:
                case BugTrackerImportIntoTestCasesDestinationFieldType.Quick:
                    return true;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Removes every selected association and gives consumed entries back. Fixed destinations
        /// return to destinationFieldsTreeView, with their enum as Tag, and field sources return to
        /// sourceFieldsTreeView. Attribute and quick destinations and macro or text sources are
        /// only dropped from the association list.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Each pass takes Selection[0] and removes that node, relying on removal also dropping
            // it from the selection. With three rows selected the loop runs three times and then
            // stops when the count reaches 0.
            while (associationsTreeView.Selection.Count > 0)
            {
                TreeListNode associationsTreeViewNode = associationsTreeView.Selection[0];
                BugTrackerImportIntoTestCasesAssociationInformation information = (BugTrackerImportIntoTestCasesAssociationInformation)associationsTreeViewNode.Tag;
                // Re-appended nodes go to the end of the lists, so the original order of the
                // source and destination lists is not restored.
                if (information.DestinationFieldType != BugTrackerImportIntoTestCasesDestinationFieldType.Attribute && information.DestinationFieldType != BugTrackerImportIntoTestCasesDestinationFieldType.Quick)
                {
                    destinationFieldsTreeView.AppendNode(new object[] { StringHelper.GetEnumDescription(information.DestinationFieldType, true) }, null, information.DestinationFieldType);
                }
                if (information.SourceFieldType == BugTrackerImportIntoTestCasesSourceFieldType.Field)
                {
                    // The returned source node gets the name string as its Tag, while the lookups
                    // in this file read column 0 rather than the Tag.
                    sourceFieldsTreeView.AppendNode(new object[] { information.SourceFieldName }, null, information.SourceFieldName);
                }
                associationsTreeView.Nodes.Remove(associationsTreeViewNode);
            }
            UpdateUI();
        }

        /// <summary>
        /// Replaces every association with the controller's standard set. The list is cleared first
        /// and refillBindingListSources runs before adding, so each standard association is checked
        /// against the lists as they stand after that call. A standard field source that is not
        /// found in sourceFieldsTreeView is skipped rather than raising.
        /// </summary>
        private void buttonSetStandardAssociations_Click(object sender, EventArgs e)
        {
            associationsTreeView.Nodes.Clear();
            refillBindingListSources();
            IEnumerable<BugTrackerImportIntoTestCasesAssociationInformation> standardAssociations = BugTrackerImportIntoTestCasesImportController.GetStandardAssociations();
            foreach (BugTrackerImportIntoTestCasesAssociationInformation standardAssociation in standardAssociations)
            {
                addAssociationToAssociationsTreeList(standardAssociation);
            }
        }

        /// <summary>
        /// Copies the four checkbox states into every selected association object, so a change
        /// applies to a multi-selection at once. The objects are changed in place through the row
        /// Tags.
        /// </summary>
        private void fillAssociationOptionsToList()
        {
            foreach (TreeListNode selectedAssociationTreeViewNode in associationsTreeView.Selection)
            {
                BugTrackerImportIntoTestCasesAssociationInformation information = (BugTrackerImportIntoTestCasesAssociationInformation)selectedAssociationTreeViewNode.Tag;
                information.WantTrim = associationsTrimWhiteSpacesCheckBox.Checked;
                information.WantConvertLineBreaksToHtml = associationsFormatHtmlMultiLineCheckBox.Checked;
                information.WantDetectUrls = detectUrlsCheckBox.Checked;
                information.WantHtmlEncode = htmlEncodeTextCheckBox.Checked;
            }
        }

        /// <summary>
        /// Loads the checkboxes from the selected associations; a box is left indeterminate where
        /// the selected associations disagree.
        /// </summary>
        private void fillAssociationOptionsFromList()
        {
            // While set, the CheckedChanged handlers skip write-back, so setting the boxes here
            // does not copy the first association's options onto the rest of the selection. The
            // finally block clears the flag even if a cast throws.
            _isInsideFillAssociationOptionsFromList = true;
            try
            {
                // With nothing selected only the trim and HTML line break boxes are cleared; the
                // URL detection and HTML encode boxes keep their last values.
                if (associationsTreeView.Selection.Count <= 0)
                {
                    associationsTrimWhiteSpacesCheckBox.Checked = false;
                    associationsFormatHtmlMultiLineCheckBox.Checked = false;
                    return;
                }
                if (associationsTreeView.Selection.Count >= 1)
                {
                    // The first selected association sets all four boxes. Each further association
                    // can only move a box to Indeterminate, never back.
                    BugTrackerImportIntoTestCasesAssociationInformation information = (BugTrackerImportIntoTestCasesAssociationInformation)associationsTreeView.Selection[0].Tag;
                    associationsTrimWhiteSpacesCheckBox.Checked = information.WantTrim;
                    associationsFormatHtmlMultiLineCheckBox.Checked = information.WantConvertLineBreaksToHtml;
                    detectUrlsCheckBox.Checked = information.WantDetectUrls;
                    htmlEncodeTextCheckBox.Checked = information.WantHtmlEncode;
                    if (associationsTreeView.Selection.Count > 1)
                    {
                        // Example: three rows with WantTrim true, false, true. The box starts
                        // checked from the first row, the second row differs and makes it
                        // Indeterminate, and the third row is skipped by the Indeterminate test.
                        for (int i = 1; i < associationsTreeView.Selection.Count; i++)
                        {
                            information = (BugTrackerImportIntoTestCasesAssociationInformation)associationsTreeView.Selection[i].Tag;
                            // The Indeterminate test comes first so that, once a disagreement is
                            // found, later rows do not compare against the Checked value an
                            // indeterminate box reports.
                            if (associationsTrimWhiteSpacesCheckBox.CheckState != CheckState.Indeterminate && associationsTrimWhiteSpacesCheckBox.Checked != information.WantTrim)
                            {
                                associationsTrimWhiteSpacesCheckBox.CheckState = CheckState.Indeterminate;
                            }
                            if (associationsFormatHtmlMultiLineCheckBox.CheckState != CheckState.Indeterminate && associationsFormatHtmlMultiLineCheckBox.Checked != information.WantConvertLineBreaksToHtml)
                            {
                                associationsFormatHtmlMultiLineCheckBox.CheckState = CheckState.Indeterminate;
                            }
                            if (detectUrlsCheckBox.CheckState != CheckState.Indeterminate && detectUrlsCheckBox.Checked != information.WantDetectUrls)
                            {
                                detectUrlsCheckBox.CheckState = CheckState.Indeterminate;
                            }
                            if (htmlEncodeTextCheckBox.CheckState != CheckState.Indeterminate && htmlEncodeTextCheckBox.Checked != information.WantHtmlEncode)
                            {
                                htmlEncodeTextCheckBox.CheckState = CheckState.Indeterminate;
                            }
                        }
                    }
                }
            }
            finally
            {
                _isInsideFillAssociationOptionsFromList = false;
            }
        }

        /// <summary>
        /// A user change refreshes the UI and then pushes the new box states into all selected
        /// associations. The same pattern is repeated for the other three option boxes.
        /// </summary>
        private void associationsTrimWhiteSpacesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped while fillAssociationOptionsFromList is loading the boxes, which would
            // otherwise overwrite every selected association with the first one's options.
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

        /// <summary>
        /// These handlers keep enabled states in step with the source, destination and quick lists;
        /// all the work is in UpdateUI.
        /// </summary>
        private void sourceFieldsTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            UpdateUI();
        }

        private void sourceFieldsTreeView_SelectionChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void sourceMacrosTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            UpdateUI();
        }

        private void sourceMacrosTreeView_SelectionChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void sourceTextTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void destinationFieldsTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            UpdateUI();
        }

        private void destinationFieldsTreeView_SelectionChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void quickStyleFieldTreeListControl_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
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

        private void attributeNameComboBox_EditValueChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void attributeNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void attributeTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// The option boxes are reloaded from the new selection before UpdateUI, so the refresh
        /// sees the options of the newly focused association.
        /// </summary>
        private void associationsTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            fillAssociationOptionsFromList();
            UpdateUI();
        }

        /// <summary>
        /// Same order as the focus handler, because selection can change without the focused node
        /// changing.
        /// </summary>
        private void associationsTreeView_SelectionChanged(object sender, EventArgs e)
        {
            fillAssociationOptionsFromList();
            UpdateUI();
        }

        private void sourceTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            UpdateUI();
        }

        private void destinationTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            UpdateUI();
        }

        private void issuesTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            UpdateUI();
        }

        private void issuesTreeView_SelectionChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        /// <summary>
        /// Each filter change refreshes the UI and sets mustRefillWorkItemList, so the work item
        /// list is marked stale rather than being reloaded here.
        /// </summary>
        private void filterKindTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
            mustRefillWorkItemList = true;
        }

        private void filterKindSavedQueryCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
            mustRefillWorkItemList = true;
        }

        private void filterKindIDsCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
            mustRefillWorkItemList = true;
        }

        private void filterKindIDsTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            UpdateUI();
            mustRefillWorkItemList = true;
        }

        private void filterKindTitleCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUI();
            mustRefillWorkItemList = true;
        }

        private void filterKindTitleTextEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
            mustRefillWorkItemList = true;
        }

        /// <summary>
        /// Typing in a filter text box selects its filter kind, so entering a title turns on the
        /// title filter.
        /// </summary>
        private void filterKindTitleTextEdit_TextChanged(object sender, EventArgs e)
        {
            // _isDuringFill keeps text set while the form fills the controls from turning on a
            // filter kind the user did not choose.
            if (!_isDuringFill)
                filterKindTitleCheckEdit.Checked = true;
            UpdateUI();
            mustRefillWorkItemList = true;
        }

        private void filterKindIDsTextEdit_TextChanged(object sender, EventArgs e)
        {
            if (!_isDuringFill)
                filterKindIDsCheckEdit.Checked = true;
            UpdateUI();
            mustRefillWorkItemList = true;
        }

        /// <summary>
        /// The manual query text follows the same rule: typing checks
        /// filterKindManualQueryCheckEdit unless the controls are being filled.
        /// </summary>
        private void filterKindManualQueryComboBox_TextChanged(object sender, EventArgs e)
        {
            if (!_isDuringFill)
                filterKindManualQueryCheckEdit.Checked = true;
            UpdateUI();
            mustRefillWorkItemList = true;
        }

        private void filterKindManualQueryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
            mustRefillWorkItemList = true;
        }

        private void filterKindStoredQueryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
            mustRefillWorkItemList = true;
        }

        /// <summary>
        /// Components are disposed only on an explicit Dispose, when disposing is true. The base
        /// class is always called so the form's own resources are released in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
