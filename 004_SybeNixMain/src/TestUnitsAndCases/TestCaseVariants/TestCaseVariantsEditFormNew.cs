/*
 * Edits which combinations of test variant values are assigned to one test case. The right grid
 * lists every value of every project test variant, grouped by variant. The left grid shows the
 * assigned combinations as rows of a DataTable built by AssignedTestCaseVariantCombinationHelper.
 * Add, add all, replace, remove and move only change those rows and tag them with an ActionToDo;
 * TestCaseVariant records are created, reordered, rewritten or deleted only when OK runs
 * FillControlsToItem. Initialize must be called before the form loads, and Load fills the
 * available list before UpdateUI first reads the cached cartesian product.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ExtendedControlsLibrary.Skinning.CustomButton;
using ExtendedControlsLibrary.Skinning.CustomGrid;
using ExtendedControlsLibrary.Skinning.CustomLabelEdit;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ExtendedControlsLibrary.Skinning.CustomSplitContainer;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using ZetaAsync;
using SybeNix.AppVersion;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.Grid;
using SybeNix.Main.Properties;
using SybeNix.Main.TestUnitsAndCases.TestVariantPresets;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
using SybeNix.RuntimeWindowsMain.Code.UI;
using MoreLinq;
using ExtendedControlsLibrary.Skinning;
using System.Globalization;
using ExtendedControlsLibrary.Specialized.MessageBox;

#endregion

namespace SybeNix.Main.TestUnitsAndCases.TestCaseVariants
{
   public class TestCaseVariantsEditFormNew : ExtendedFormBase
   {
      /// <summary>
      /// Designer text of itemCountLabel, read once in the constructor; updateItemCountLabel
      /// replaces its "{ItemCount}" placeholder with the visible assigned row count. It stays null
      /// in design mode.
      /// </summary>
      readonly string _initialItemCountLabelText;
      /// <summary>
      /// Test case being edited, set by Initialize. FillItemToControls and the add buttons read it,
      /// so it must be set before Load.
      /// </summary>
      TestCase _testCase;
      /// <summary>
      /// Re-entry guard for availableVariantsGridView_SelectionChanged, whose own SelectRow and
      /// UnselectRow calls raise SelectionChanged again.
      /// </summary>
      bool _insideSelChanged;

      /// <summary>
      /// Cached result of the cartesian product over the available values; -1 means not yet
      /// computed. The available list is filled once at load, so the cache is never reset.
      /// </summary>
      int _maximumCartesianProduct;

      /// <summary>
      /// When false, UpdateUI leaves the button states alone so bulk add and move operations do not
      /// recompute them for every row; callers restore it in a finally block.
      /// </summary>
      bool _updateUIEnabled;

      /// <summary>
      /// Computes the product lazily through CartesianHelper on first read, so
      /// availableVariantsGridControl.DataSource must already hold the list set by
      /// InitiallyFillLists.
      /// </summary>
      int maximumCartesianProduct
      {
         get
         {
            if (_maximumCartesianProduct < 0)
            {
               // The identity Select and Cast only retype the available models as
               // IAvailableVariantStuffModel for the helper.
               _maximumCartesianProduct = CartesianHelper.DoCalculateMaxCartesianProduct(((List<AvailableTestCaseVariantCombinationModel>)availableVariantsGridControl.DataSource).Select(t => t).Cast<IAvailableVariantStuffModel>().ToList());
            }
            return _maximumCartesianProduct;
         }
      }

      public TestCaseVariantsEditFormNew()
      {
         // Set before InitializeComponent so that any UpdateUI during construction sees the
         // not-computed marker.
         _maximumCartesianProduct = -1;
         _updateUIEnabled = true;

         InitializeComponent();

         // Skipped in the designer, where itemCountLabel text and the padding helper are not
         // needed.
         if (!DesignMode)
         {
            _initialItemCountLabelText = itemCountLabel.Text;
            availableVariantsGridView.UserCellPadding = XtraGridDimensions.UserCellPaddingNarrow;
         }
      }

      /// <summary>
      /// Only stores the reference; the grids are filled later by the Load handler.
      /// </summary>
      public void Initialize(TestCase testCase)
      {
         _testCase = testCase;
      }

      /// <summary>
      /// Recomputes every button state from the grid counts and selections; the selection, focus
      /// and count handlers all call it.
      /// </summary>
      public override void UpdateUI()
      {
         base.UpdateUI();

         if (_updateUIEnabled)
         {
            int selectedCount = assignedVariantsGridView.GetSelectedDataRowCount();
            // buttonOK is always enabled here, so each following button depends only on its
            // remaining terms.
            buttonOK.Enabled = true;
            buttonReplace.Enabled = buttonOK.Enabled && assignedVariantsGridView.GetSelectedDataRowCount() == 1;
            buttonRemove.Enabled = buttonOK.Enabled && assignedVariantsGridView.GetSelectedDataRowCount() > 0;
            buttonRemoveAll.Enabled = buttonOK.Enabled && assignedVariantsGridView.DataRowCount > 0;
            // Project-wide cap on assigned combinations. The assigned view's DataRowCount counts
            // only rows left visible by the custom row filter, so rows marked for deletion do not
            // count toward it.
            int addMaximumAmount = MainHost.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount;
            buttonAdd.Enabled = buttonOK.Enabled && assignedVariantsGridView.DataRowCount < addMaximumAmount;
            // Add all also needs the full product to fit under the cap: with a cap of 100 and
            // variants of 3 and 4 values, a product of 12 enables it.
            buttonAddAll.Enabled = buttonOK.Enabled && availableVariantsGridView.DataRowCount > 0 && assignedVariantsGridView.DataRowCount < addMaximumAmount && maximumCartesianProduct < addMaximumAmount;
            // Moving needs exactly one selected row that is not the first row (up) or not the last
            // row (down).
            buttonMoveUp.Enabled = (selectedCount == 1) && (assignedVariantsGridView.GetSelectedRows().First() > 0);
            buttonMoveDown.Enabled = (selectedCount == 1) && (assignedVariantsGridView.GetSelectedRows().First() < assignedVariantsGridView.RowCount - 1);
         }
      }

      /// <summary>
      /// Flattens every variant into one available model per value. For example, a variant with 2
      /// values and one with 3 give 5 rows, which the designer grouping on the Variant column shows
      /// under two group rows.
      /// </summary>
      protected override void InitiallyFillLists()
      {
         base.InitiallyFillLists();

         TestVariantCollection testCollection = MainHost.Current.CurrentProject.TestVariantManager.GetAllTestVariants();
         List<AvailableTestCaseVariantCombinationModel> availables = new List<AvailableTestCaseVariantCombinationModel>();
         foreach (TestVariant variant in testCollection)
         {
            foreach (TestVariantValue value in variant.Values)
            {
               availables.Add(new AvailableTestCaseVariantCombinationModel { Variant = variant.Title, Value = value.Title, RealVariant = variant, RealVariantValue = value });
            }
         }

         availableVariantsGridControl.DataSource = availables;
      }

      /// <summary>
      /// Loads one row per existing TestCaseVariant of the test case, built from its value
      /// collection, and lets the helper configure the columns.
      /// </summary>
      protected override void FillItemToControls()
      {
         base.FillItemToControls();

         DataTable table = AssignedTestCaseVariantCombinationHelper.MakeTable(_testCase.Variants.Select(t => t.TestCaseVariantValues));
         assignedVariantsGridControl.DataSource = table;
         AssignedTestCaseVariantCombinationHelper.PrepareColumns(assignedVariantsGridView);
      }

      /// <summary>
      /// Writes the table back to the database. The test case is stored first so that new
      /// TestCaseVariants can point at it. Each Delete row deletes its variant if it was ever
      /// stored; the null-conditional call skips rows that were added and then removed in the same
      /// session.
      /// </summary>
      protected override void FillControlsToItem()
      {
         base.FillControlsToItem();

         _testCase.StoreIfEmpty();

         foreach (DataRow row in ((DataTable)assignedVariantsGridControl.DataSource).Rows)
         {
            TestCaseVariantValueCollection selectedVariants = AssignedTestCaseVariantCombinationHelper.GetModel(row);
            ActionToDo action = AssignedTestCaseVariantCombinationHelper.GetAction(row);

            if (action == ActionToDo.Delete)
            {
               selectedVariants.TestCaseVariant?.Delete();
            }
            else
            {
               // A row without a stored variant gets a new TestCaseVariant, and its values are
               // attached to it and stored.
               if (DBObjectBase.IsNullOrEmpty(selectedVariants.TestCaseVariant))
               {
                  TestCaseVariant testCaseVariant = MainHost.Current.CurrentProject.TestCaseManager.CreateNewTestCaseVariant();
                  testCaseVariant.TestCase = _testCase;
                  testCaseVariant.Store();
                  selectedVariants.TestCaseVariant = testCaseVariant;
                  foreach (TestCaseVariantValue testCaseVariantValue in selectedVariants)
                  {
                     testCaseVariantValue.TestCaseVariant = testCaseVariant;
                     testCaseVariantValue.Store();
                  }
               }

               // For Store rows, the order position from the row is saved, and the variant's
               // stored values are deleted and replaced by the row's values. This is how a
               // replaced combination reaches the database. Rows with any other action keep their
               // stored values and order.
               if (action == ActionToDo.Store && selectedVariants.Count >= 0)
               {
                  selectedVariants.TestCaseVariant.OrderPosition = (int)AssignedTestCaseVariantCombinationHelper.GetOrderPosition(row);
                  selectedVariants.TestCaseVariant.Store();

                  selectedVariants.TestCaseVariant.TestCaseVariantValues.ForEach(v => v.Delete());
                  selectedVariants.TestCaseVariant.TestCaseVariantValues.Clear();
                  foreach (TestCaseVariantValue testCaseVariantValue in selectedVariants)
                  {
                     testCaseVariantValue.TestCaseVariant = selectedVariants.TestCaseVariant;
                     testCaseVariantValue.Store();
                  }
               }


            }
         }
      }

      /// <summary>
      /// Restores the saved form and splitter layout, then fills the available list before the
      /// assigned one, because UpdateUI reads maximumCartesianProduct from the available list.
      /// </summary>
      private void testCaseVariantCombinationsEditForm_Load(object sender, EventArgs e)
      {
         this.RestoreState();
         RestoreState(editUsedTestVariantsSplitContainer);
         CenterToParent();

         InitiallyFillLists();
         FillItemToControls();

         updateItemCountLabel();
         UpdateUI();
      }

      /// <summary>
      /// Formats the count with the invariant culture, refreshes the assigned view so filtering and
      /// the bold style are reapplied, then updates the buttons.
      /// </summary>
      private void updateItemCountLabel()
      {
         itemCountLabel.Text = _initialItemCountLabelText.Replace("{ItemCount}", assignedVariantsGridView.DataRowCount.ToString(CultureInfo.InvariantCulture));
         assignedVariantsGridView.RefreshData();
         UpdateUI();
      }

      /// <summary>
      /// Saves the form and splitter layout that the Load handler restores.
      /// </summary>
      private void testCaseVariantCombinationsEditForm_FormClosing(object sender, FormClosingEventArgs e)
      {
         this.SaveState();
         SaveState(editUsedTestVariantsSplitContainer);
      }

      /// <summary>
      /// The selected available rows form one combination. Because selection allows at most one
      /// value per variant, each combination holds at most one value per variant.
      /// </summary>
      private void buttonAdd_Click(object sender, EventArgs e)
      {
         if (_testCase.IsEmpty)
         {
            _testCase.StoreIfEmpty();
         }

         // addOneItemCombination returns false only when an identical combination is already
         // assigned and not marked for deletion; that case shows an information box instead.
         if (addOneItemCombination(availableVariantsGridView.GetSelectedRows().Select(i => availableVariantsGridView.GetRow(i)).Cast<AvailableTestCaseVariantCombinationModel>()))
         {
            updateItemCountLabel();
         }
         else
         {
            MyMessageBox.Show(new MyMessageBoxInformation
            {
               Owner = this,
               Text = Resources.CombinationNotAdded,
               Caption = string.Format(@"SybeNix Management {0}", AppVersionInfo.Version.Major),
               Buttons = MessageBoxButtons.OK,
               Icon = MessageBoxIcon.Information
            });
         }
      }

      /// <summary>
      /// Button updates are suppressed while rows are added and then done once, through
      /// updateItemCountLabel, in the finally block.
      /// </summary>
      private void buttonAddAll_Click(object sender, EventArgs e)
      {
         if (_testCase.IsEmpty)
         {
            _testCase.StoreIfEmpty();
         }

         _updateUIEnabled = false;
         try
         {
            doAddAll();
         }
         finally
         {
            _updateUIEnabled = true;
            updateItemCountLabel();
         }
      }

      /// <summary>
      /// Adds all combinations after a confirmation when the cartesian product reaches the warning
      /// threshold; No is the default button.
      /// </summary>
      private void doAddAll()
      {
         bool doAdd;

         int maxCartedianProduct = maximumCartesianProduct;
         if (maxCartedianProduct >= MainHost.Current.CurrentProject.Settings.TestVariantCombinationsAddWarningThreshold)
         {
            doAdd = MyMessageBox.Show(new MyMessageBoxInformation
            {
               Owner = this,
               Text = string.Format(Resources.ConfirmContinue, maxCartedianProduct),
               Caption = string.Format(@"SybeNix Management {0}", AppVersionInfo.Version.Major),
               Buttons = MessageBoxButtons.YesNo,
               Icon = MessageBoxIcon.Question,
               DefaultButton = MessageBoxDefaultButton.Button2
            }.SetButtonText(DialogResult.Yes, Resources.SR_Add)
            .SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes;
         }
         else
         {
            doAdd = true;
         }

         if (doAdd)
         {
            using (new WaitCursor(this))
            {
               List<AvailableTestCaseVariantCombinationModel> availables = (List<AvailableTestCaseVariantCombinationModel>)availableVariantsGridControl.DataSource;
               // Finds the largest number of values in any variant. Concat with 0 keeps Max from
               // throwing when there are no available values.
               int itemCountPerGroup = availables.Select(a => a.Variant).Distinct().Select(group => availables.Count(a => a.Variant == group)).Concat(new[] { 0 }).Max();
               // IDs run from 0 to that size inclusive: for a largest variant of 3 values, the IDs
               // are 0, 1, 2 and 3.
               List<int> zeroBasedIDs = new List<int>();
               for (int i = 0; i <= itemCountPerGroup; i++)
               {
                  zeroBasedIDs.Add(i);
               }

               // Each sequence from Chooser.Choose is read as one ID per variant group, in group
               // order, with as many positions as there are distinct variants.
               IEnumerable<IEnumerable<int>> groupItemIndices = TestVariants.Chooser.Choose(zeroBasedIDs.ToArray(), availables.Select(a => a.Variant).Distinct().Count());


               // Adds the empty combination first, unless an equal one is already assigned.
               addOneItemCombination(new List<AvailableTestCaseVariantCombinationModel>());
               foreach (IEnumerable<int> permutation in groupItemIndices)
               {
                  List<AvailableTestCaseVariantCombinationModel> sourceItems = new List<AvailableTestCaseVariantCombinationModel>();
                  int groupIndex = 0;
                  foreach (int itemID in permutation)
                  {
                     // ID k picks the group's value at index k-1, so ID 0, or an ID beyond the
                     // group's size, returns null and leaves that group out. With groups of 2 and
                     // 3 values, the sequence (2, 0) gives only the first group's second value,
                     // and (3, 1) gives only the second group's first value.
                     AvailableTestCaseVariantCombinationModel sourceItem = getItemAtIndex(groupIndex, itemID - 1);
                     if (sourceItem != null)
                     {
                        sourceItems.Add(sourceItem);
                     }
                     groupIndex++;
                  }

                  // The cap is checked before each add in the loop, so the loop stops with a
                  // warning once the assigned count reaches the maximum.
                  if (assignedVariantsGridView.DataRowCount >= MainHost.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount)
                  {
                     MyMessageBox.Show(new MyMessageBoxInformation
                     {
                        Owner = this,
                        Text = string.Format(Resources.MaxAdded, MainHost.Current.CurrentProject.Settings.TestVariantCombinationsAddMaximumAmount),
                        Caption = string.Format(@"SybeNix Management {0}", AppVersionInfo.Version.Major),
                        Buttons = MessageBoxButtons.OK,
                        Icon = MessageBoxIcon.Exclamation
                     });
                     break;
                  }
                  // The result is ignored, so combinations that are already assigned are skipped
                  // without a message.
                  addOneItemCombination(sourceItems);
               }
            }
         }
      }

      /// <summary>
      /// Resolves a value by group and item index, returning null for any index out of range.
      /// Groups are ordered as the variants first appear in the available list, that is, the
      /// manager's order rather than the grid's sorted display.
      /// </summary>
      private AvailableTestCaseVariantCombinationModel getItemAtIndex(int groupIndex, int itemIndex)
      {
         List<AvailableTestCaseVariantCombinationModel> availables = (List<AvailableTestCaseVariantCombinationModel>)availableVariantsGridControl.DataSource;
         List<string> groupNames = availables.Select(a => a.Variant).Distinct().ToList();
         if ((groupIndex < 0) || (groupIndex > groupNames.Count() - 1))
         {
            return null;
         }
         string group = groupNames[groupIndex];
         List<AvailableTestCaseVariantCombinationModel> groupItems = availables.Where(a => a.Variant == group).ToList();
         if ((itemIndex < 0) || (itemIndex > groupItems.Count() - 1))
         {
            return null;
         }
         AvailableTestCaseVariantCombinationModel item = groupItems[itemIndex];

         return item;
      }

      /// <summary>
      /// A null input counts as success and adds nothing. Otherwise the method builds new, unsaved
      /// TestCaseVariantValue objects that point at the chosen TestVariantValues.
      /// </summary>
      private bool addOneItemCombination(IEnumerable<AvailableTestCaseVariantCombinationModel> sourceItems)
      {
         if (sourceItems != null)
         {
            TestCaseVariantValueCollection newTestCaseVariantValues = new TestCaseVariantValueCollection();
            foreach (AvailableTestCaseVariantCombinationModel sourceItem in sourceItems)
            {
               TestVariantValue testVariantValue = sourceItem.RealVariantValue;

               TestCaseVariantValue testCaseVariantValue = MainHost.Current.CurrentProject.TestCaseManager.CreateNewTestCaseVariantValue();
               testCaseVariantValue.TestVariantValue = testVariantValue;
               newTestCaseVariantValues.Add(testCaseVariantValue);
            }
            if (arePresetValuesPresent(newTestCaseVariantValues))
            {
               return false;
            }
            else
            {
               DataTable assignedTable = ((DataTable)assignedVariantsGridControl.DataSource);
               // The new row goes to the end of the table. Its order position is the table's row
               // count, which includes hidden deleted rows, and it is tagged Store.
               AssignedTestCaseVariantCombinationHelper.AddRow(assignedTable, newTestCaseVariantValues, assignedTable.Rows.Count, ActionToDo.Store);

               return true;
            }
         }
         else
         {
            return true;
         }
      }

      /// <summary>
      /// Compares against assigned rows not marked Delete, so a combination removed in this session
      /// can be added again.
      /// </summary>
      private bool arePresetValuesPresent(TestCaseVariantValueCollection testCaseVariantValues)
      {
         return ((DataTable)assignedVariantsGridControl.DataSource).Rows.Cast<DataRow>().
            Where(p => AssignedTestCaseVariantCombinationHelper.GetAction(p) != ActionToDo.Delete).
            Select(AssignedTestCaseVariantCombinationHelper.GetModel).
            Any(testCaseVariantValues.HasSameContent);
      }

      private void buttonRemove_Click(object sender, EventArgs e)
      {
         doRemove(assignedVariantsGridView.GetSelectedRows());
         updateItemCountLabel();
      }

      /// <summary>
      /// Collects the stored variants among the given row handles. Rows that were never stored are
      /// removed without any question.
      /// </summary>
      private void doRemove(int[] rowIDs)
      {
         List<DataRow> modifiedRows = new List<DataRow>();

         TestCaseVariantCollection testCaseVariants = new TestCaseVariantCollection();
         foreach (int rowHandle in rowIDs)
         {
            DataRowView drv = (DataRowView)assignedVariantsGridView.GetRow(rowHandle);
            TestCaseVariant testCaseVariant = AssignedTestCaseVariantCombinationHelper.GetModel(drv.Row).TestCaseVariant;
            if (!(DBObjectBase.IsNullOrEmpty(testCaseVariant)))
            {
               testCaseVariants.Add(testCaseVariant);
            }

            modifiedRows.Add(drv.Row);
         }

         bool removeConfirmed;
         if (testCaseVariants.Count > 0)
         {
            // When any stored variant or its children is referenced by a test plan, a project
            // setting decides between a delete confirmation and a refusal.
            if (MainHost.Current.CurrentProject.TestCaseManager.HasElementOrChildrenTestPlanReferences(testCaseVariants))
            {
               if (MainHost.Current.CurrentProject.Settings.CanDeletePoolElementsThatHaveTestPlanReferences)
               {
                  removeConfirmed = MyMessageBox.Show(new MyMessageBoxInformation
                  {
                     Owner = this,
                     Text = Resources.ConfirmDeleteVariant,
                     Caption = string.Format(@"SybeNix Management {0}", AppVersionInfo.Version.Major),
                     Buttons = MessageBoxButtons.YesNo,
                     Icon = MessageBoxIcon.Question,
                     DefaultButton = MessageBoxDefaultButton.Button2
                  }.SetButtonText(DialogResult.Yes, Resources.SR_Delete)
                  .SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes;
               }
               else
               {
                  MyMessageBox.Show(new MyMessageBoxInformation
                  {
                     Owner = this,
                     Text = Resources.CannotRemoveVariant,
                     Caption = string.Format(@"SybeNix Management {0}", AppVersionInfo.Version.Major),
                     Buttons = MessageBoxButtons.OK,
                     Icon = MessageBoxIcon.Information
                  });
                  removeConfirmed = false;
               }
            }
            else
            {
               // The confirmation text depends on whether every selected row already has a stored
               // variant.
               string confirmMsg = testCaseVariants.Count == modifiedRows.Count ? Resources.ConfirmeSome : Resources.ConfirmAll;
               removeConfirmed = MyMessageBox.Show(new MyMessageBoxInformation
               {
                  Owner = this,
                  Text = confirmMsg,
                  Caption = string.Format(@"SybeNix Management {0}", AppVersionInfo.Version.Major),
                  Buttons = MessageBoxButtons.YesNo,
                  Icon = MessageBoxIcon.Question,
                  DefaultButton = MessageBoxDefaultButton.Button2
               }.SetButtonText(DialogResult.Yes, Resources.SR_Remove)
               .SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes;
            }
         }
         else
         {
            removeConfirmed = true;
         }

         // Confirmed rows stay in the table and are only tagged Delete. The row filter hides them,
         // and FillControlsToItem deletes them on OK; Cancel discards the tags.
         if (removeConfirmed)
         {
            foreach (DataRow row in modifiedRows)
            {
               AssignedTestCaseVariantCombinationHelper.SetAction(row, ActionToDo.Delete);
            }
         }
         updateItemCountLabel();
      }

      private void buttonRemoveAll_Click(object sender, EventArgs e)
      {
         // Builds handles 0 to DataRowCount-1, so only the visible rows are removed.
         List<int> rowHandles = new List<int>();
         for (int i = 0; i < assignedVariantsGridView.DataRowCount; i++)
         {
            rowHandles.Add(i);
         }

         doRemove(rowHandles.ToArray());

         updateItemCountLabel();
      }

      /// <summary>
      /// Persists the edits. The button's DialogResult of OK then closes the form.
      /// </summary>
      private void buttonOK_Click(object sender, EventArgs e)
      {
         FillControlsToItem();
      }

      /// <summary>
      /// Uses the single selected assigned row, which UpdateUI guarantees before enabling the
      /// button. The row keeps its TestCaseVariant and order position, its values become new
      /// objects built from the selected available rows, and it is tagged Store so
      /// FillControlsToItem rewrites the values.
      /// </summary>
      private void buttonReplace_Click(object sender, EventArgs e)
      {
         DataRowView drvAssigned = ((DataRowView)assignedVariantsGridView.GetRow(assignedVariantsGridView.GetSelectedRows().First()));
         TestCaseVariantValueCollection oldAssignVariantCombination = AssignedTestCaseVariantCombinationHelper.GetModel(drvAssigned.Row);
         double orderPostion = AssignedTestCaseVariantCombinationHelper.GetOrderPosition(drvAssigned.Row);

         List<AvailableTestCaseVariantCombinationModel> availableVariants = availableVariantsGridView.GetSelectedRows().Select(i => (AvailableTestCaseVariantCombinationModel)availableVariantsGridView.GetRow(i)).Cast<AvailableTestCaseVariantCombinationModel>().ToList();

         TestCaseVariantValueCollection newAssignVariantCombination = new TestCaseVariantValueCollection { TestCaseVariant = oldAssignVariantCombination.TestCaseVariant };
         foreach (AvailableTestCaseVariantCombinationModel availableVariant in availableVariants)
         {
            TestVariantValue testVariantValue = availableVariant.RealVariantValue;

            TestCaseVariantValue testCaseVariantValue = MainHost.Current.CurrentProject.TestCaseManager.CreateNewTestCaseVariantValue();
            testCaseVariantValue.TestVariantValue = testVariantValue;
            newAssignVariantCombination.Add(testCaseVariantValue);
         }
         AssignedTestCaseVariantCombinationHelper.UpdateRow(drvAssigned.Row, newAssignVariantCombination, orderPostion, ActionToDo.Store);
      }

      /// <summary>
      /// Swaps the row with its neighbour synchronously through the order-position adapter. Each
      /// handle the helper returns is tagged Store so the new OrderPosition is saved on OK.
      /// </summary>
      private void buttonMoveUp_Click(object sender, EventArgs e)
      {
         _updateUIEnabled = false;
         try
         {
            XtraGridHelper.MoveItemUpByOne(assignedVariantsGridView,
               assignedVariantsGridView.GetSelectedRows().First(),
               MainHost.Current.ThreadPoolManager,
               null,
               AsynchronousMode.Synchronous,
               AssignedTestCaseVariantCombinationHelper.MakeIOrderPositionFromRow)
               .ForEach(movedFromHandle =>
               {
                  AssignedTestCaseVariantCombinationHelper.SetAction(((DataRowView)assignedVariantsGridView.GetRow(movedFromHandle)).Row, ActionToDo.Store);
               });
         }
         finally
         {
            _updateUIEnabled = true;
         }
         UpdateUI();
      }

      /// <summary>
      /// Mirror of the move-up handler, moving the selected row one place down.
      /// </summary>
      private void buttonMoveDown_Click(object sender, EventArgs e)
      {
         _updateUIEnabled = false;
         try
         {
            XtraGridHelper.MoveItemDownByOne(assignedVariantsGridView,
               assignedVariantsGridView.GetSelectedRows().First(),
               MainHost.Current.ThreadPoolManager,
               null,
               AsynchronousMode.Synchronous,
               AssignedTestCaseVariantCombinationHelper.MakeIOrderPositionFromRow)
               .ForEach(movedFromHandle =>
               {
                  AssignedTestCaseVariantCombinationHelper.SetAction(((DataRowView)assignedVariantsGridView.GetRow(movedFromHandle)).Row, ActionToDo.Store);
               });
         }
         finally
         {
            _updateUIEnabled = true;
         }
         UpdateUI();
      }

      /// <summary>
      /// Keeps the button states in line with the assigned selection.
      /// </summary>
      private void assignedVariantsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
      {
         UpdateUI();
      }

      /// <summary>
      /// Focus changes can change the selection, so the buttons are updated here as well.
      /// </summary>
      private void assignedVariantsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
      {
         UpdateUI();
      }

      /// <summary>
      /// Updates the buttons when focus moves in the available grid.
      /// </summary>
      private void availableVariantsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
      {
         UpdateUI();
      }

      /// <summary>
      /// Enforces at most one selected value per variant. When a data row becomes selected, every
      /// other row of the same Variant is unselected and the row is then selected again.
      /// </summary>
      private void availableVariantsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
      {
         if (_insideSelChanged)
            return;

         _insideSelChanged = true;

         // The bounds and IsDataRow checks skip group rows, which have negative handles, and
         // events that do not point at a single data row.
         if (e.ControllerRow >= 0 && e.ControllerRow < availableVariantsGridView.DataRowCount && availableVariantsGridView.IsDataRow(e.ControllerRow))
         {
            Trace.TraceInformation($@"[SelChanged] Action = {e.Action}, Controller Row = {e.ControllerRow}");

            if (availableVariantsGridView.IsRowSelected(e.ControllerRow) || e.Action == CollectionChangeAction.Add)
            {
               AvailableTestCaseVariantCombinationModel row = (AvailableTestCaseVariantCombinationModel)availableVariantsGridView.GetRow(e.ControllerRow);
               for (int i = 0; i < availableVariantsGridView.DataRowCount; i++)
               {
                  AvailableTestCaseVariantCombinationModel row_i = (AvailableTestCaseVariantCombinationModel)availableVariantsGridView.GetRow(i);
                  if (((i != e.ControllerRow) && (row_i.Variant == row.Variant)))
                  {
                     availableVariantsGridView.UnselectRow(i);
                  }
               }
               availableVariantsGridView.SelectRow(e.ControllerRow);
            }

            UpdateUI();
         }

         _insideSelChanged = false;
      }

      /// <summary>
      /// Hides rows tagged Delete unless the helper's ShowInternalGridItems flag is on. Handled
      /// makes this decision replace the default filter.
      /// </summary>
      private void assignedVariantsGridView_CustomRowFilter(object sender, RowFilterEventArgs e)
      {
         if (AssignedTestCaseVariantCombinationHelper.ShowInternalGridItems)
            return;

         DataRowView drv = (DataRowView)assignedVariantsGridView.DataController.GetListSourceRow(e.ListSourceRow);
         if (drv == null)
            return;
         ActionToDo action = AssignedTestCaseVariantCombinationHelper.GetAction(drv.Row);
         e.Visible = action != ActionToDo.Delete;
         e.Handled = true;
      }

      /// <summary>
      /// Group rows cannot be collapsed, so every available value stays visible and selectable.
      /// </summary>
      private void availableVariantsGridView_GroupRowCollapsing(object sender, RowAllowEventArgs e)
      {
         e.Allow = false;
      }

      /// <summary>
      /// Shows combinations whose stored variant is primary in bold; rows without a stored variant
      /// keep the normal font.
      /// </summary>
      private void assignedVariantsGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
      {
         DataRowView drv = (DataRowView)assignedVariantsGridView.GetRow(e.RowHandle);
         if (drv == null)
            return;

         if (AssignedTestCaseVariantCombinationHelper.GetModel(drv.Row)?.TestCaseVariant?.IsPrimary == true)
         {
            e.Appearance.Font = SkinHelper.StandardFontBold;
         }
      }

      #region Windows Form Designer generated code

      private IContainer components;
      private MySimpleButton buttonCancel;
      private MySimpleButton buttonOK;
      private MyLabelControl itemCountLabel;
      private MySimpleButton buttonAdd;
      private MySimpleButton buttonAddAll;
      private MyLabelControl label3;
      private MySimpleButton buttonRemoveAll;
      private MySimpleButton buttonRemove;
      private MySimpleButton buttonReplace;
      private MyPanelControl panelControl1;
      private MySimpleSplitContainerControl editUsedTestVariantsSplitContainer;
      private BarManager barManager;
      private BarDockControl barDockControlTop;
      private BarDockControl barDockControlBottom;
      private BarDockControl barDockControlLeft;
      private BarDockControl barDockControlRight;
      private BarButtonItem buttonMenuImport;
      private BarButtonItem buttonMenuLink;
      private MySimpleButton buttonMoveDown;
      private MySimpleButton buttonMoveUp;
      private MyGridControl assignedVariantsGridControl;
      private MyGridView assignedVariantsGridView;
      private MyGridControl availableVariantsGridControl;
      private MyGridView availableVariantsGridView;
      private GridColumn variantGridColumn;
      private GridColumn valueGridColumn;

      /// <summary>
      /// Disposes the designer's component container, which owns barManager, before the base form
      /// cleanup.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Designer layout. The available view is grouped and sorted by Variant, with check-box
      /// multi-selection and no group-row check boxes. The assigned view is read-only and
      /// multi-select. OK and Cancel act as the form's accept and cancel buttons, and the Load and
      /// FormClosing handlers are wired at the end.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestCaseVariantsEditFormNew));
         this.editUsedTestVariantsSplitContainer = new ExtendedControlsLibrary.Skinning.CustomSplitContainer.MySimpleSplitContainerControl();
         this.assignedVariantsGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
         this.assignedVariantsGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
         this.itemCountLabel = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
         this.availableVariantsGridControl = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridControl();
         this.availableVariantsGridView = new ExtendedControlsLibrary.Skinning.CustomGrid.MyGridView();
         this.variantGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
         this.valueGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
         this.buttonAdd = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
         this.buttonRemove = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
         this.buttonReplace = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
         this.buttonRemoveAll = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
         this.buttonAddAll = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
         this.label3 = new ExtendedControlsLibrary.Skinning.CustomLabelEdit.MyLabelControl();
         this.buttonCancel = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
         this.buttonOK = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
         this.panelControl1 = new ExtendedControlsLibrary.Skinning.CustomPanel.MyPanelControl();
         this.buttonMoveDown = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
         this.buttonMoveUp = new ExtendedControlsLibrary.Skinning.CustomButton.MySimpleButton();
         this.barManager = new DevExpress.XtraBars.BarManager(this.components);
         this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
         this.buttonMenuImport = new DevExpress.XtraBars.BarButtonItem();
         this.buttonMenuLink = new DevExpress.XtraBars.BarButtonItem();
         ((System.ComponentModel.ISupportInitialize)(this.editUsedTestVariantsSplitContainer)).BeginInit();
         this.editUsedTestVariantsSplitContainer.Panel1.SuspendLayout();
         this.editUsedTestVariantsSplitContainer.Panel2.SuspendLayout();
         this.editUsedTestVariantsSplitContainer.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.assignedVariantsGridControl)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.assignedVariantsGridView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.availableVariantsGridControl)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.availableVariantsGridView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
         this.panelControl1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
         this.SuspendLayout();
         // 
         // editUsedTestVariantsSplitContainer
         // 
         resources.ApplyResources(this.editUsedTestVariantsSplitContainer, "editUsedTestVariantsSplitContainer");
         this.editUsedTestVariantsSplitContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
         this.editUsedTestVariantsSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
         this.editUsedTestVariantsSplitContainer.Name = "editUsedTestVariantsSplitContainer";
         // 
         // editUsedTestVariantsSplitContainer.Panel1
         // 
         this.editUsedTestVariantsSplitContainer.Panel1.Controls.Add(this.assignedVariantsGridControl);
         this.editUsedTestVariantsSplitContainer.Panel1.Controls.Add(this.itemCountLabel);
         // 
         // editUsedTestVariantsSplitContainer.Panel2
         // 
         this.editUsedTestVariantsSplitContainer.Panel2.Controls.Add(this.availableVariantsGridControl);
         this.editUsedTestVariantsSplitContainer.Panel2.Controls.Add(this.buttonAdd);
         this.editUsedTestVariantsSplitContainer.Panel2.Controls.Add(this.buttonRemove);
         this.editUsedTestVariantsSplitContainer.Panel2.Controls.Add(this.buttonReplace);
         this.editUsedTestVariantsSplitContainer.Panel2.Controls.Add(this.buttonRemoveAll);
         this.editUsedTestVariantsSplitContainer.Panel2.Controls.Add(this.buttonAddAll);
         this.editUsedTestVariantsSplitContainer.Panel2.Controls.Add(this.label3);
         // 
         // assignedVariantsGridControl
         // 
         resources.ApplyResources(this.assignedVariantsGridControl, "assignedVariantsGridControl");
         this.assignedVariantsGridControl.MainView = this.assignedVariantsGridView;
         this.assignedVariantsGridControl.Name = "assignedVariantsGridControl";
         this.assignedVariantsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.assignedVariantsGridView});
         // 
         // assignedVariantsGridView
         // 
         resources.ApplyResources(this.assignedVariantsGridView, "assignedVariantsGridView");
         this.assignedVariantsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
         this.assignedVariantsGridView.GridControl = this.assignedVariantsGridControl;
         this.assignedVariantsGridView.Name = "assignedVariantsGridView";
         this.assignedVariantsGridView.OptionsBehavior.AllowIncrementalSearch = true;
         this.assignedVariantsGridView.OptionsBehavior.AutoExpandAllGroups = true;
         this.assignedVariantsGridView.OptionsBehavior.Editable = false;
         this.assignedVariantsGridView.OptionsCustomization.AllowFilter = false;
         this.assignedVariantsGridView.OptionsCustomization.AllowGroup = false;
         this.assignedVariantsGridView.OptionsCustomization.AllowSort = false;
         this.assignedVariantsGridView.OptionsDetail.EnableMasterViewMode = false;
         this.assignedVariantsGridView.OptionsMenu.EnableColumnMenu = false;
         this.assignedVariantsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
         this.assignedVariantsGridView.OptionsSelection.MultiSelect = true;
         this.assignedVariantsGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
         this.assignedVariantsGridView.OptionsView.ShowGroupPanel = false;
         this.assignedVariantsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
         this.assignedVariantsGridView.OptionsView.ShowIndicator = false;
         this.assignedVariantsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
         this.assignedVariantsGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.assignedVariantsGridView_RowCellStyle);
         this.assignedVariantsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.assignedVariantsGridView_SelectionChanged);
         this.assignedVariantsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.assignedVariantsGridView_FocusedRowChanged);
         this.assignedVariantsGridView.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.assignedVariantsGridView_CustomRowFilter);
         // 
         // itemCountLabel
         // 
         this.itemCountLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("itemCountLabel.Appearance.Font")));
         this.itemCountLabel.Appearance.Options.UseFont = true;
         resources.ApplyResources(this.itemCountLabel, "itemCountLabel");
         this.itemCountLabel.Name = "itemCountLabel";
         // 
         // availableVariantsGridControl
         // 
         resources.ApplyResources(this.availableVariantsGridControl, "availableVariantsGridControl");
         this.availableVariantsGridControl.MainView = this.availableVariantsGridView;
         this.availableVariantsGridControl.Name = "availableVariantsGridControl";
         this.availableVariantsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.availableVariantsGridView});
         // 
         // availableVariantsGridView
         // 
         this.availableVariantsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.variantGridColumn,
            this.valueGridColumn});
         resources.ApplyResources(this.availableVariantsGridView, "availableVariantsGridView");
         this.availableVariantsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
         this.availableVariantsGridView.GridControl = this.availableVariantsGridControl;
         this.availableVariantsGridView.GroupCount = 1;
         this.availableVariantsGridView.Name = "availableVariantsGridView";
         this.availableVariantsGridView.OptionsBehavior.AllowIncrementalSearch = true;
         this.availableVariantsGridView.OptionsBehavior.AutoExpandAllGroups = true;
         this.availableVariantsGridView.OptionsBehavior.Editable = false;
         this.availableVariantsGridView.OptionsCustomization.AllowFilter = false;
         this.availableVariantsGridView.OptionsCustomization.AllowGroup = false;
         this.availableVariantsGridView.OptionsCustomization.AllowSort = false;
         this.availableVariantsGridView.OptionsDetail.EnableMasterViewMode = false;
         this.availableVariantsGridView.OptionsMenu.EnableColumnMenu = false;
         this.availableVariantsGridView.OptionsSelection.CheckBoxSelectorColumnWidth = 32;
         this.availableVariantsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
         this.availableVariantsGridView.OptionsSelection.MultiSelect = true;
         this.availableVariantsGridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
         this.availableVariantsGridView.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
         this.availableVariantsGridView.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.False;
         this.availableVariantsGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
         this.availableVariantsGridView.OptionsView.ShowColumnHeaders = false;
         this.availableVariantsGridView.OptionsView.ShowGroupPanel = false;
         this.availableVariantsGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
         this.availableVariantsGridView.OptionsView.ShowIndicator = false;
         this.availableVariantsGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
         this.availableVariantsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.variantGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
         this.availableVariantsGridView.GroupRowCollapsing += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.availableVariantsGridView_GroupRowCollapsing);
         this.availableVariantsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.availableVariantsGridView_SelectionChanged);
         this.availableVariantsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.availableVariantsGridView_FocusedRowChanged);
         // 
         // variantGridColumn
         // 
         resources.ApplyResources(this.variantGridColumn, "variantGridColumn");
         this.variantGridColumn.FieldName = "Variant";
         this.variantGridColumn.Name = "variantGridColumn";
         // 
         // valueGridColumn
         // 
         resources.ApplyResources(this.valueGridColumn, "valueGridColumn");
         this.valueGridColumn.FieldName = "Value";
         this.valueGridColumn.Name = "valueGridColumn";
         // 
         // buttonAdd
         // 
         this.buttonAdd.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonAdd.Appearance.Font")));
         this.buttonAdd.Appearance.Options.UseFont = true;
         this.buttonAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonAdd.Image")));
         resources.ApplyResources(this.buttonAdd, "buttonAdd");
         this.buttonAdd.Name = "buttonAdd";
         this.buttonAdd.WantDrawFocusRectangle = true;
         this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
         // 
         // buttonRemove
         // 
         resources.ApplyResources(this.buttonRemove, "buttonRemove");
         this.buttonRemove.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonRemove.Appearance.Font")));
         this.buttonRemove.Appearance.Options.UseFont = true;
         this.buttonRemove.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemove.Image")));
         this.buttonRemove.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
         this.buttonRemove.Name = "buttonRemove";
         this.buttonRemove.WantDrawFocusRectangle = true;
         this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
         // 
         // buttonReplace
         // 
         this.buttonReplace.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonReplace.Appearance.Font")));
         this.buttonReplace.Appearance.Options.UseFont = true;
         resources.ApplyResources(this.buttonReplace, "buttonReplace");
         this.buttonReplace.Name = "buttonReplace";
         this.buttonReplace.WantDrawFocusRectangle = true;
         this.buttonReplace.Click += new System.EventHandler(this.buttonReplace_Click);
         // 
         // buttonRemoveAll
         // 
         resources.ApplyResources(this.buttonRemoveAll, "buttonRemoveAll");
         this.buttonRemoveAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonRemoveAll.Appearance.Font")));
         this.buttonRemoveAll.Appearance.Options.UseFont = true;
         this.buttonRemoveAll.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemoveAll.Image")));
         this.buttonRemoveAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
         this.buttonRemoveAll.Name = "buttonRemoveAll";
         this.buttonRemoveAll.WantDrawFocusRectangle = true;
         this.buttonRemoveAll.Click += new System.EventHandler(this.buttonRemoveAll_Click);
         // 
         // buttonAddAll
         // 
         this.buttonAddAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonAddAll.Appearance.Font")));
         this.buttonAddAll.Appearance.Options.UseFont = true;
         this.buttonAddAll.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddAll.Image")));
         resources.ApplyResources(this.buttonAddAll, "buttonAddAll");
         this.buttonAddAll.Name = "buttonAddAll";
         this.buttonAddAll.WantDrawFocusRectangle = true;
         this.buttonAddAll.Click += new System.EventHandler(this.buttonAddAll_Click);
         // 
         // label3
         // 
         this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
         this.label3.Appearance.Options.UseFont = true;
         resources.ApplyResources(this.label3, "label3");
         this.label3.Name = "label3";
         // 
         // buttonCancel
         // 
         resources.ApplyResources(this.buttonCancel, "buttonCancel");
         this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
         this.buttonCancel.Appearance.Options.UseFont = true;
         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.WantDrawFocusRectangle = true;
         // 
         // buttonOK
         // 
         resources.ApplyResources(this.buttonOK, "buttonOK");
         this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
         this.buttonOK.Appearance.Options.UseFont = true;
         this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.buttonOK.Name = "buttonOK";
         this.buttonOK.WantDrawFocusRectangle = true;
         this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
         // 
         // panelControl1
         // 
         this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
         this.panelControl1.Appearance.Options.UseBackColor = true;
         this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.panelControl1.Controls.Add(this.editUsedTestVariantsSplitContainer);
         this.panelControl1.Controls.Add(this.buttonMoveDown);
         this.panelControl1.Controls.Add(this.buttonMoveUp);
         this.panelControl1.Controls.Add(this.buttonCancel);
         this.panelControl1.Controls.Add(this.buttonOK);
         resources.ApplyResources(this.panelControl1, "panelControl1");
         this.panelControl1.Name = "panelControl1";
         // 
         // buttonMoveDown
         // 
         resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
         this.buttonMoveDown.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonMoveDown.Appearance.Font")));
         this.buttonMoveDown.Appearance.Options.UseFont = true;
         this.buttonMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveDown.Image")));
         this.buttonMoveDown.Name = "buttonMoveDown";
         this.buttonMoveDown.WantDrawFocusRectangle = true;
         this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
         // 
         // buttonMoveUp
         // 
         resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
         this.buttonMoveUp.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonMoveUp.Appearance.Font")));
         this.buttonMoveUp.Appearance.Options.UseFont = true;
         this.buttonMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveUp.Image")));
         this.buttonMoveUp.Name = "buttonMoveUp";
         this.buttonMoveUp.WantDrawFocusRectangle = true;
         this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
         // 
         // barManager
         // 
         this.barManager.DockControls.Add(this.barDockControlTop);
         this.barManager.DockControls.Add(this.barDockControlBottom);
         this.barManager.DockControls.Add(this.barDockControlLeft);
         this.barManager.DockControls.Add(this.barDockControlRight);
         this.barManager.Form = this;
         this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonMenuImport,
            this.buttonMenuLink});
         this.barManager.MaxItemId = 2;
         // 
         // barDockControlTop
         // 
         this.barDockControlTop.CausesValidation = false;
         resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
         this.barDockControlTop.Manager = this.barManager;
         // 
         // barDockControlBottom
         // 
         this.barDockControlBottom.CausesValidation = false;
         resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
         this.barDockControlBottom.Manager = this.barManager;
         // 
         // barDockControlLeft
         // 
         this.barDockControlLeft.CausesValidation = false;
         resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
         this.barDockControlLeft.Manager = this.barManager;
         // 
         // barDockControlRight
         // 
         this.barDockControlRight.CausesValidation = false;
         resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
         this.barDockControlRight.Manager = this.barManager;
         // 
         // buttonMenuImport
         // 
         resources.ApplyResources(this.buttonMenuImport, "buttonMenuImport");
         this.buttonMenuImport.Id = 0;
         this.buttonMenuImport.Name = "buttonMenuImport";
         // 
         // buttonMenuLink
         // 
         resources.ApplyResources(this.buttonMenuLink, "buttonMenuLink");
         this.buttonMenuLink.Id = 1;
         this.buttonMenuLink.Name = "buttonMenuLink";
         // 
         // TestCaseVariantsEditFormNew
         // 
         this.AcceptButton = this.buttonOK;
         this.Appearance.Options.UseFont = true;
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.CancelButton = this.buttonCancel;
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.panelControl1);
         this.Controls.Add(this.barDockControlLeft);
         this.Controls.Add(this.barDockControlRight);
         this.Controls.Add(this.barDockControlBottom);
         this.Controls.Add(this.barDockControlTop);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "TestCaseVariantsEditFormNew";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.testCaseVariantCombinationsEditForm_FormClosing);
         this.Load += new System.EventHandler(this.testCaseVariantCombinationsEditForm_Load);
         this.editUsedTestVariantsSplitContainer.Panel1.ResumeLayout(false);
         this.editUsedTestVariantsSplitContainer.Panel1.PerformLayout();
         this.editUsedTestVariantsSplitContainer.Panel2.ResumeLayout(false);
         this.editUsedTestVariantsSplitContainer.Panel2.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.editUsedTestVariantsSplitContainer)).EndInit();
         this.editUsedTestVariantsSplitContainer.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.assignedVariantsGridControl)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.assignedVariantsGridView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.availableVariantsGridControl)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.availableVariantsGridView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
         this.panelControl1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion
   }
}
