/*
 * Shows the current project's test results in a two-column list and lets the user create, edit and
 * delete them. On load, outside design mode, each result from the test run manager becomes a row
 * whose Tag holds the TestResult. After that the columns are sized and the buttons are enabled.
 * New and Edit both open TestResultEditForm and rebuild rows through updateTestResultInList. Edit
 * changes a clone and copies it back only on OK. After each change the buttons are refreshed and
 * the list is re-sorted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.WinForms.Common;

using DevExpress.XtraGrid.Views.Grid;

using SybeNix.LegacyUi;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;

using SybeNix.Main.Properties;

namespace SybeNix.Main.Project.TestResults
{
    public partial class TestResultsControl : ExtendedUserControlBase
    {
        public TestResultsControl()
        {
            InitializeComponent();
        }

        #region Methods

        /// <summary>
        /// Appends one row per result and then sorts once. Existing rows are not cleared, so this
        /// expects an empty list.
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            TestResultCollection testResults = Host.Current.CurrentProject.TestRunManager.GetAllTestResults();
            foreach (TestResult result in testResults)
            {
                addTestResultToList(result);
            }
            SortList();
        }

        #endregion

        #region Events

        /// <summary>
        /// Adds an empty row and fills it through the same routine Edit uses, so new and edited
        /// rows are built the same way. Returns the row so buttonNew_Click can select it.
        /// </summary>
        private ListViewItem addTestResultToList(TestResult result)
        {
            ListViewItem newItem = new ListViewItem();
            testResultsListView.Items.Add(newItem);
            updateTestResultInList(newItem, result);

            return newItem;
        }

        private void updateTestResultInList(ListViewItem item, TestResult result)
        {
            // A new ListViewItem starts with one subitem, which is its own text, so this adds the
            // second column. Items that already have two subitems are left alone.
            while (item.SubItems.Count < 2)
            {
                item.SubItems.Add(string.Empty);
            }
            item.Tag = result;
            item.SubItems[0].Text = result.ShortName;
            item.SubItems[1].Text = result.Title;
            // The fore color changes only when the result defines one; otherwise the item keeps
            // its current color.
            if (result.TextColorInfo.IsColorDefined)
            {
                item.ForeColor = result.TextColorInfo.Color;
            }

            // Each image is appended to the image list, and the item points at the last index. For
            // example, with only "empty" at index 0, the first result image gets index 1. Results
            // without an image use the "empty" key set in the designer.
            Image image = result.Image;
            if (image != null)
            {
                resultImageList.Images.Add(result.Image);
                item.ImageIndex = resultImageList.Images.Count - 1;
            }
            else
            {
                item.ImageKey = "empty";
            }
        }

        public override void UpdateUI()
        {
            base.UpdateUI();

            // Edit needs exactly one selected row because buttonEdit_Click reads SelectedItems[0].
            // Delete accepts any non-zero count.
            buttonEdit.Enabled = testResultsListView.SelectedItems.Count == 1;
            buttonDelete.Enabled = testResultsListView.SelectedItems.Count > 0;
        }

        private void TestResultsControl_Load(object sender, EventArgs e)
        {
            // Skipped in design mode, where Host.Current and the project are not used.
            if (!DesignMode)
            {
                InitiallyFillLists();
                FillItemToControls();

                // Called directly with null arguments because the handler ignores them. This sizes
                // the columns once after filling.
                attachmentsListView_SizeChanged(null, null);
                UpdateUI();
            }
        }

        private void attachmentsListView_DoubleClick(object sender, EventArgs e)
        {
            // Button state is refreshed first, so the double click opens the editor only when
            // exactly one row is selected.
            UpdateUI();
            if (buttonEdit.Enabled)
            {
                buttonEdit.PerformClick();
            }
        }

        private void attachmentsListView_SizeChanged(object sender, EventArgs e)
        {
            // Splits the width 20% for the short name column and 80% for the title column.
            FormHelper.ResizeListViewColumns(testResultsListView, new[] {0.2, 0.8});
        }

        private void attachmentsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                UpdateUI();
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // The manager creates the result, but it is stored only if the dialog returns OK.
            TestResult newTieDictionaryItem = Host.Current.CurrentProject.TestRunManager.CreateNewTestResult();

            using (TestResultEditForm testResultForm = new TestResultEditForm())
            {
                testResultForm.Initialize(newTieDictionaryItem);
                if (testResultForm.ShowDialog(this) == DialogResult.OK)
                {
                    newTieDictionaryItem.Store();
                    ListViewItem newListViewItem = addTestResultToList(newTieDictionaryItem);
                    // Moves the selection to the new row so Edit and Delete act on it.
                    testResultsListView.SelectedItems.Clear();
                    newListViewItem.Selected = true;
                    newListViewItem.Focused = true;
                    UpdateUI();
                    SortList();
                }
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            ListViewItem listViewItem = testResultsListView.SelectedItems[0];
            TestResult testResult = (TestResult) listViewItem.Tag;
            // The dialog edits a clone, so cancelling leaves the listed result unchanged. On OK,
            // CopyFrom with WithoutNotifying moves the values back before Store.
            TestResult clone = testResult.Clone() as TestResult;

            using (TestResultEditForm testResultForm = new TestResultEditForm())
            {
                testResultForm.Initialize(clone);
                if (testResultForm.ShowDialog(this) == DialogResult.OK)
                {
                    testResult.CopyFrom(clone, AttributeMaterialization.WithoutNotifying);
                    testResult.Store();

                    updateTestResultInList(listViewItem, testResult);

                    attachmentsListView_SelectedIndexChanged(null, null);
                    UpdateUI();
                    SortList();
                }
            }
        }

        private void SortList()
        {
            // ListView.Sort orders rows by the view's Sorting or ListViewItemSorter setting. New
            // rows are appended at the end, so this runs after every add or edit.
            testResultsListView.Sort();
        }
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Button2 (No, labelled Cancel) is the default, so pressing Enter keeps the result.
            DialogResult result = MyMessageBox.Show(new MyMessageBoxInformation
                                                        {
                                                            Owner = this,
                                                            Text = Resources.SR_TestResultsControl_buttonDeleteClick_DeleteTheSelectedTestResult,
                                                            Caption = "SybeNix Management",
                                                            Buttons = MessageBoxButtons.YesNo,
                                                            Icon = MessageBoxIcon.Question,
                                                            DefaultButton =
                                                                MessageBoxDefaultButton.Button2
                                                        }.SetButtonText(DialogResult.Yes, Resources.SR_Delete).SetButtonText(
                                                            DialogResult.No, Resources.SR_Cancel));
            if (result == DialogResult.Yes)
            {
                // Each selected result is deleted and its row removed. Removing rows keeps the
                // order, so no re-sort is needed.
                foreach (ListViewItem listViewItem in testResultsListView.SelectedItems)
                {
                    TestResult testResult = (TestResult) listViewItem.Tag;
                    testResult.Delete();
                    listViewItem.Remove();
                }
                UpdateUI();
            }
        }

        #endregion
    }
}
