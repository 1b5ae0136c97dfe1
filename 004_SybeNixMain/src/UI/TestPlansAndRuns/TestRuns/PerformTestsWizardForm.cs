/*
 * Runs a wizard that steps a tester through every planned test case variant of one test run and
 * records one result item per variant. Initialize must be called first; the Load handler then
 * marks the run as running and calls coreLoad. coreLoad loads or creates the current variant's
 * result item, locks the variant, fills the edit control and enables the Previous and Next
 * buttons. Moving to another variant, whether by Previous, Next, the selector menu or
 * JumpToTestCaseId, follows the same order: coreStore, release the lock, pick the new variant,
 * then coreLoad again. Closing stores the current item, syncs the main tree and may offer to
 * finish the run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using ExtendedControlsLibrary.Specialized.MessageBox;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using SybeNix.DynamicScripting.Code.TemplateScripting;
using SybeNix.Main.AppHost;
using SybeNix.Main.Helper.Base;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Main.LeftTree;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic;
using SybeNix.Runtime.Code.BusinessLogic.Locking;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.RuntimeWindowsMain.Code.UI;

namespace SybeNix.Main.TestPlansAndRuns.TestRuns.Wizard
{
	public partial class PerformTestsWizardForm : ExtendedNonModalFormBase, IRenderScopeContextProvider
	{
		#region Fields

		/// <summary>
		/// One cache per form, passed to every controller and run query so repeated navigation
		/// lookups reuse loaded objects.
		/// </summary>
		private readonly AdHocBusinessLogicCache _adHocCache = new AdHocBusinessLogicCache();

		/// <summary>
		/// Text of the lone child given to each not-yet-expanded unit menu so it shows a submenu
		/// arrow. fillChilds treats a first child with this text as "not filled yet".
		/// </summary>
		private const string Dummy = "fbd31fee-441f-4fd8-bb3e-bd29500922c4";

		/// <summary>
		/// Number of variants in the run's deep flat list. It stays null until
		/// checkFillCountAndIndex computes it.
		/// </summary>
		private int? _allPlannedTestCaseVariantsCount = null;

		/// <summary>
		/// The variant being edited. seekPlannedTestCaseVariant chooses it when it is empty, and
		/// navigation replaces it.
		/// </summary>
		private PlannedTestCaseVariant _currentTestedPlannedTestCaseVariant;
		/// <summary>
		/// Zero-based position of the current variant in the flat list. Null means it must be
		/// recomputed, which lookupIndex relies on.
		/// </summary>
		private int? _currentTestedPlannedTestCaseVariantIndex;

		/// <summary>
		/// Lock on the current variant. It is held only when the lock manager allowed editing, and
		/// it is released before moving to another variant.
		/// </summary>
		LockGuard _lg;

		TestRunTreeItemHolder _tih;
		/// <summary>
		/// Variant to open first. It takes priority over the run's last performed variant in
		/// seekPlannedTestCaseVariant.
		/// </summary>
		PlannedTestCaseVariant _wantStartAtPlannedTestCaseVariant;

		#endregion

		#region Construction

		internal PerformTestsWizardForm()
		{
			// The designer sets buttonOK as CancelButton, so Escape closes through the same
			// store-and-close path as OK.
			InitializeComponent();
			// End of VS .NET Support

			if (!DesignMode)
				ApplyFontToContextMenuStrip(selectorContextMenuStrip);
		}

		#endregion


		#region Properties

		/// <summary>
		/// Returning false keeps the base form from replacing this form's icon with the global one.
		/// </summary>
		protected override bool WantSetGlobalIcon { get { return false; } }

		public PlannedTestCaseResultItem PlannedTestCaseResultItem { get; private set; }
		public TestRun TestRun { get; private set; }

		/// <summary>
		/// Comparisons on a null int? are false in C#, so with no count or no index both checks
		/// fail and the result is false. Example: count 5, index 0 gives false; index 3 gives true.
		/// </summary>
		bool canGoPrevious
		{
			get
			{
				if (_allPlannedTestCaseVariantsCount > 0 && _allPlannedTestCaseVariantsCount != null)
				{
					return (_currentTestedPlannedTestCaseVariantIndex
										> 0 &&
										 _currentTestedPlannedTestCaseVariantIndex
										 != null);
				}
				return false;
			}
		}

		/// <summary>
		/// Allows a step only while the index is below the last position. Example: count 5 allows
		/// indexes 0 to 3, and index 4 gives false.
		/// </summary>
		bool canGoNext
		{
			get
			{
				if ((_allPlannedTestCaseVariantsCount > 0) && _allPlannedTestCaseVariantsCount != null)
				{
					return (_currentTestedPlannedTestCaseVariantIndex
										< (_allPlannedTestCaseVariantsCount - 1)
										 &&
										 _currentTestedPlannedTestCaseVariantIndex
										 != null &&
										 _allPlannedTestCaseVariantsCount != null);
				}
				return false;
			}
		}

		object[] IRenderScopeContextProvider.SelectedObjectTypes
		{
			get
			{
				// Presents the wizard's selection to render scopes as a planned test case
				// selection.
				return new object[] { TreeSelectionType.PlannedTestCase };
			}
		}

		DBObjectBaseCollection IRenderScopeContextProvider.SelectedObjects
		{
			get
			{
				// Needs PlannedTestCaseResultItem to be set, which holds only after coreLoad has
				// run.
				DBObjectBaseCollection ret = new DBObjectBaseCollection();
				ret.Add(PlannedTestCaseResultItem.PlannedTestCaseVariant);
				return ret;
			}
		}

		#endregion

		#region Public API

		/// <summary>
		/// Only stores its inputs. Loading happens in the Load handler, so this must be called
		/// before the form is shown.
		/// </summary>
		internal void Initialize(TestRun testRun, TestRunTreeItemHolder tih, PlannedTestCaseVariant wantStartWithPlannedTestCaseVariant)
		{
			TestRun = testRun;
			_tih = tih;

			// A null argument keeps any start variant set earlier.
			if (wantStartWithPlannedTestCaseVariant != null)
				_wantStartAtPlannedTestCaseVariant = wantStartWithPlannedTestCaseVariant;

			// Clearing the item makes coreLoad create or fetch the result item for the chosen
			// start variant instead of reloading an old one.
			PlannedTestCaseResultItem = null;
		}

		/// <summary>
		/// Goes to the first variant of the run that was planned from that library test case;
		/// false where the run holds none.
		/// </summary>
		internal bool JumpToTestCaseId(int testCaseId)
		{
			// Searches the same deep flat list used for indexing. gotoElement stores the current
			// item before switching.
			var variant = TestRun.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation { AdHocCache = _adHocCache })
				.FirstOrDefault(v => v.PlannedTestCase.TestCaseID == testCaseId);
			if (variant == null)
				return false;

			gotoElement(variant);
			return true;
		}

		#endregion

		#region Overrides

		public override void UpdateUI()
		{
			base.UpdateUI();

			// Passes the UI refresh on to the embedded result editor.
			editControl.UpdateUI();
		}

		protected override void FillItemToControls()
		{
			base.FillItemToControls();

			var ptc = PlannedTestCaseResultItem.PlannedTestCase;
			var ptu = ptc.PlannedTestUnit;

			// Shows the owning unit's visual path above the bold test case title.
			pathLabel.Text = ptu.VisualPath;
			testCaseLabel.Text = ptc.TitleIntelligent;
		}

		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			// coreLoad calls this on every navigation. After the first replacement the placeholder
			// is gone, so later calls leave the caption unchanged.
			Text = Text.Replace("{TestPlanName}", TestRun.TestPlan.TitleIntelligent);
		}

		public override bool ControlsAreWritable(DBObjectBase obj)
		{
			// Result items stay editable even when the base rules would make other objects
			// read-only.
			return obj.GetType() == typeof(PlannedTestCaseResultItem) || base.ControlsAreWritable(obj);
		}

		#endregion

		#region Private API

		/// <summary>
		/// Drops any previous lock, then asks for a new one. When editing is refused, _lg stays
		/// null and the editor shows the lock message; coreStore then skips saving.
		/// </summary>
		void checkSetLockOnCurrentPlannedTestCaseVariant()
		{
			var ptcv = _currentTestedPlannedTestCaseVariant;

			if (_lg != null)
			{
				_lg.Unlock();
				_lg = null;
			}

			var lg = MainHost.Current.CurrentProject.LockManager.Lock(ptcv, false);
			if (lg.CanEdit)
			{
				_lg = lg;
				editControl.SetUnlockedByOther();
			}
			else
			{
				editControl.SetLockedByOther(lg.ErrorMessage);
			}
		}

		void removeLockFromCurrentPlannedTestCaseVariant()
		{
			if (_lg != null)
			{
				_lg.Unlock();
				_lg = null;
			}
		}

		/// <summary>
		/// Order matters. The result item must exist before lists and controls are filled, and the
		/// lock must be settled before the editor loads, because the editor shows locked or
		/// unlocked state.
		/// </summary>
		void coreLoad()
		{
			// A known item is reloaded with its caches cleared, so edits made elsewhere show up.
			if (PlannedTestCaseResultItem != null)
			{
				PlannedTestCaseResultItem.ClearRelatedDatabaseCaches();
				PlannedTestCaseResultItem.Reload();
			}

			if (PlannedTestCaseResultItem == null)
			{
				// The first load has no item yet. Index 0 goes to seekPlannedTestCaseVariant,
				// which ignores it while no variant is current.
				createNewPlannedTestCaseResultItemInMemory(0);
				checkFillCountAndIndex();
			}

			InitiallyFillLists();
			FillItemToControls();

			checkSetLockOnCurrentPlannedTestCaseVariant();

			editControl.CoreLoad(PlannedTestCaseResultItem);
			editControl.AttachmentsControl.UpdateAttachmentCount(true);
			checkFillCountAndIndex();

			// Shows the one-based position. Example: index 2 of 5 variants shows "3/5".
			buttonSelector.Text = string.Format("{0}/{1}",
									_currentTestedPlannedTestCaseVariantIndex + 1,
									_allPlannedTestCaseVariantsCount);


			var resultItem = PlannedTestCaseResultItem;

			var nextPlannedVariant = resultItem == null ? null : PlannedTestCaseVariantController.GetNext(resultItem.PlannedTestCaseVariant, _adHocCache);

			// On the last variant Next is disabled and Enter triggers OK instead. Otherwise Enter
			// advances, and the tooltip names the next variant.
			if (nextPlannedVariant == null || nextPlannedVariant.IsNullOrEmpty())
			{
				buttonNext.Enabled = false;
				AcceptButton = buttonOK;

				toolTipProvider.SetToolTip(buttonNext, String.Empty);
			}
			else
			{
				buttonNext.Enabled = true;
				AcceptButton = buttonNext;
				toolTipProvider.SetToolTip(buttonNext, nextPlannedVariant.TitleIntelligent);
			}

			var previousPlannedVariant = resultItem == null ? null : PlannedTestCaseVariantController.GetPrevious(resultItem.PlannedTestCaseVariant, _adHocCache);
			// Previous is enabled only when the controller finds a preceding variant, and its
			// tooltip names it.
			if (previousPlannedVariant == null || previousPlannedVariant.IsNullOrEmpty())
			{
				buttonPrevious.Enabled = false;
				toolTipProvider.SetToolTip(buttonPrevious, String.Empty);
			}
			else
			{
				buttonPrevious.Enabled = true;
				toolTipProvider.SetToolTip(buttonPrevious, previousPlannedVariant.TitleIntelligent);
			}

			UpdateUI();
		}

		/// <summary>
		/// Recomputes only when the count or the index is unknown. It walks the in-memory flat list
		/// until the current variant's ID matches. Example: the match at the second entry gives
		/// index 1. If nothing matches, the last step clamps the index to count minus 1.
		/// </summary>
		void checkFillCountAndIndex()
		{
			if (_allPlannedTestCaseVariantsCount == null || _currentTestedPlannedTestCaseVariantIndex == null)
			{
				var all = _currentTestedPlannedTestCaseVariant.PlannedTestCase.TestRun.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()
				{
					AdHocCache = _adHocCache,
					IgnoreTestRunCumulationSettings = false,
					ItemGetMethod = ItemGetMethod.FromMemory
				});

				_allPlannedTestCaseVariantsCount = all.Count;
				_currentTestedPlannedTestCaseVariantIndex = 0;

				foreach (var ptcv in all)
				{
					if (ptcv.ID == _currentTestedPlannedTestCaseVariant.ID)
						break;
					_currentTestedPlannedTestCaseVariantIndex++;
					// Clamping inside the loop ends an unmatched walk at the last index instead of
					// at the count.
					adjustIndexLimits();
				}
			}
		}

		/// <summary>
		/// Saves only while this form holds the lock. Otherwise it leaves the item untouched so
		/// another user's edits are not overwritten.
		/// </summary>
		void coreStore()
		{
			if (!editControl.IsLockedByOther)
			{
				FillControlsToItem();
				editControl.CoreStore();

				PlannedTestCaseResultItem.ClearRelatedDatabaseCaches();
				PlannedTestCaseResultItem.Reload();
				PlannedTestCaseResultItem.Store();

				// Records the following variant, with wrap, so reopening the wizard resumes after
				// the variant just saved.
				TestRun.LastPerformedPlannedTestCaseVariant = PlannedTestCaseVariantController.GetNextWithWrap(_currentTestedPlannedTestCaseVariant, _adHocCache);

				TestRun.Store();

				var l = MainHost.Current.MainForm.MainTree.TreeView.CurrentSelectedItemHolders;
				// Refreshes the state image of the first selected main tree item so it reflects
				// the new result.
				if (l.Count > 0)
				{
					l[0].UpdateNodeStateImage(MainHost.Current.ThreadPoolManager);
				}
			}
		}

		/// <summary>
		/// With no current variant, it tries the requested start variant, then the run's last
		/// performed one, then the run's first. Only when a variant is already current does it ask
		/// the controller for the one at the given index.
		/// </summary>
		void seekPlannedTestCaseVariant(int index)
		{
			if (_currentTestedPlannedTestCaseVariant.IsNullOrEmpty())
			{
				_currentTestedPlannedTestCaseVariant = _wantStartAtPlannedTestCaseVariant.IsNullOrEmpty() ? TestRun.LastPerformedPlannedTestCaseVariant : _wantStartAtPlannedTestCaseVariant;

				if (_currentTestedPlannedTestCaseVariant.IsNullOrEmpty())
				{
					_currentTestedPlannedTestCaseVariant = TestRunManager.GetFirstPlannedTestCaseVariant(TestRun, _adHocCache);
				}
			}
			else
			{
				_currentTestedPlannedTestCaseVariant = PlannedTestCaseVariantController.GetAtIndex(_currentTestedPlannedTestCaseVariant, index, _adHocCache);
			}
		}

		/// <summary>
		/// Reloads the chosen variant and uses its stored result item. If there is none, it creates
		/// and stores a new item, so a persisted item exists before the editor loads.
		/// </summary>
		void createNewPlannedTestCaseResultItemInMemory(int index)
		{
			seekPlannedTestCaseVariant(index);

			_currentTestedPlannedTestCaseVariant.ClearRelatedDatabaseCaches();
			_currentTestedPlannedTestCaseVariant.Reload();

			PlannedTestCaseResultItem = _currentTestedPlannedTestCaseVariant.ResultItem;
			if (PlannedTestCaseResultItem.IsNullOrEmpty())
			{
				PlannedTestCaseResultItem = MainHost.Current.CurrentProject.TestRunManager.CreateNewPlannedTestCaseResultItem();
				PlannedTestCaseResultItem.PlannedTestCaseVariant = _currentTestedPlannedTestCaseVariant;
				PlannedTestCaseResultItem.Store();
			}
		}

		/// <summary>
		/// Same as the index overload, but the variant is given directly instead of being sought.
		/// </summary>
		void createNewPlannedTestCaseResultItemInMemory(PlannedTestCaseVariant ptcv)
		{
			_currentTestedPlannedTestCaseVariant = ptcv;

			_currentTestedPlannedTestCaseVariant.ClearRelatedDatabaseCaches();
			_currentTestedPlannedTestCaseVariant.Reload();

			PlannedTestCaseResultItem = _currentTestedPlannedTestCaseVariant.ResultItem;
			if (PlannedTestCaseResultItem.IsNullOrEmpty())
			{
				PlannedTestCaseResultItem = MainHost.Current.CurrentProject.TestRunManager.CreateNewPlannedTestCaseResultItem();
				PlannedTestCaseResultItem.PlannedTestCaseVariant = _currentTestedPlannedTestCaseVariant;
				PlannedTestCaseResultItem.Store();
			}

		}

		/// <summary>
		/// Refreshes the run's children in the main tree and selects the planned test case last
		/// edited, scoped to the run's node.
		/// </summary>
		void syncMainWindow()
		{
			if (_tih != null && _tih.TestRunHolder != null)
			{
				_tih.TestRunHolder.CheckRefreshDynamicChildren();

				CoreMainTreeControlNew tv = MainHost.Current.MainForm.MainTree.TreeView;

				tv.SelectOneObjectIntelligent(PlannedTestCaseResultItem.PlannedTestCase, new MyTreeListNodeList(tv) { _tih.ConnectedNode });
				_tih.TestRunHolder.UpdateToNode();
			}
		}

		#endregion

		#region Event Handlers (+ associated methods)

		private void performTestsWizardForm_Load(object sender, EventArgs e)
		{
			// Restores the saved window state at 90 percent zoom without keeping the aspect ratio,
			// then centers the form.
			RestoreInformation ri = new RestoreInformation();
			ri.RespectWindowRatio = false;
			ri.SuggestZoomPercent = 90;

			WinFormsPersistanceHelper.RestoreState(this, ri);
			CenterToScreen();

			// Opening the wizard moves the run to Running. The start date is set only if it was
			// never set, so reopening keeps the first start date.
			if (TestRun.State != TestRunState.Running)
			{
				TestRun.State = TestRunState.Running;
				if (TestRun.DateStarted <= DateTime.MinValue)
					TestRun.DateStarted = DateTime.Now;
				TestRun.Store();
			}

			coreLoad();

		}

		private void performTestsWizardForm_Shown(object sender, EventArgs e)
		{
		}

		private void performTestsWizardForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Window state is saved before the final store and the finish prompt.
			WinFormsPersistanceHelper.SaveState(this);

			doPerformClose();
		}

		/// <summary>
		/// The current item is stored before the lock is released, because coreStore saves only
		/// while the lock is held.
		/// </summary>
		private void buttonPrevious_Click(object sender, EventArgs e)
		{
			if (canGoPrevious)
			{
				coreStore();
				removeLockFromCurrentPlannedTestCaseVariant();

				checkFillCountAndIndex();
				_currentTestedPlannedTestCaseVariantIndex--;
				adjustIndexLimits();

				// If the index is null, 0 is passed instead.
				createNewPlannedTestCaseResultItemInMemory(_currentTestedPlannedTestCaseVariantIndex ?? 0);

				coreLoad();
			}
		}

		/// <summary>
		/// Clamps the index into the range 0 to count minus 1, and only when the values involved
		/// are known. Example: index 5 with count 5 becomes 4, and index -1 becomes 0.
		/// </summary>
		void adjustIndexLimits()
		{
			if (_currentTestedPlannedTestCaseVariantIndex >= _allPlannedTestCaseVariantsCount && _currentTestedPlannedTestCaseVariantIndex != null && _allPlannedTestCaseVariantsCount != null)
			{
				_currentTestedPlannedTestCaseVariantIndex = _allPlannedTestCaseVariantsCount - 1;
			}

			if (_currentTestedPlannedTestCaseVariantIndex < 0 && _currentTestedPlannedTestCaseVariantIndex != null)
			{
				_currentTestedPlannedTestCaseVariantIndex = 0;
			}
		}

		private void buttonNext_Click(object sender, EventArgs e)
		{
			if (canGoNext)
			{
				coreStore();
				removeLockFromCurrentPlannedTestCaseVariant();

				checkFillCountAndIndex();
				_currentTestedPlannedTestCaseVariantIndex++;
				adjustIndexLimits();

				// Clearing the item stops coreLoad from reloading the previous variant's item
				// before the new one is set.
				PlannedTestCaseResultItem = null;

				createNewPlannedTestCaseResultItemInMemory(_currentTestedPlannedTestCaseVariantIndex ?? 0);

				coreLoad();
			}
		}

		/// <summary>
		/// Takes an index that is already known, such as one from the flat selector menu, and sets
		/// it after checkFillCountAndIndex so the recomputed index does not override it.
		/// </summary>
		void gotoIndex(int index)
		{
			coreStore();
			removeLockFromCurrentPlannedTestCaseVariant();

			createNewPlannedTestCaseResultItemInMemory(index);
			checkFillCountAndIndex();

			_currentTestedPlannedTestCaseVariantIndex = index;
			coreLoad();
		}

		void gotoElement(PlannedTestCaseVariant plannedTestCaseVariant)
		{
			coreStore();
			removeLockFromCurrentPlannedTestCaseVariant();

			_currentTestedPlannedTestCaseVariant = plannedTestCaseVariant;
			createNewPlannedTestCaseResultItemInMemory(plannedTestCaseVariant);
			// Resets the index so it is found again from the variant's position in the flat list.
			lookupIndex();

			coreLoad();
		}

		private void lookupIndex()
		{
			_currentTestedPlannedTestCaseVariantIndex = null;
			checkFillCountAndIndex();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Close raises FormClosing, which stores the item and may offer to finish the run.
			DialogResult = DialogResult.OK;
			Close();
		}

		void doPerformClose()
		{
			coreStore();
			removeLockFromCurrentPlannedTestCaseVariant();
			syncMainWindow();

			// The finish prompt appears only when the run reports all result items as filled for
			// closing. Answering No keeps the run running.
			if (TestRun.AreAllPlannedTestCaseResultItemsFilledForClosing(adHocCache: _adHocCache))
			{
				var ret = ExtendedControlsLibrary.Specialized.MessageBox.MyMessageBox.Show(new MyMessageBoxInformation
				{
					Caption = "SybeNix Management",
					Text = Resources.SR_ConfirmFinish,
					Buttons = MessageBoxButtons.YesNo,
					Icon = MessageBoxIcon.Question
				}.SetButtonText(DialogResult.Yes, Resources.SR_Finish).SetButtonText(DialogResult.No, Resources.SR_KeepActive));

				if (ret == DialogResult.Yes)
				{
					TestRun.State = TestRunState.Finished;
					TestRun.DateFinished = DateTime.Now;
					TestRun.Store();
				}
			}
		}

		void buttonSelector_Click(object sender, EventArgs e)
		{
			// Builds the menu if needed and opens it directly below the button.
			ensureSelectorFilled();
			((Control)sender).ContextMenuStrip.Show((Control)sender, new Point(0, ((Control)sender).Height));
		}

		void selectorContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			ensureSelectorFilled();
			int i = 0;
			// Checks the menu entry at the current index. With no index, the first entry is
			// checked.
			int j = _currentTestedPlannedTestCaseVariantIndex ?? 0;

			foreach (ToolStripMenuItem tsi in selectorContextMenuStrip.Items)
			{
				tsi.Checked = (j == i);
				i++;
			}
		}

		/// <summary>
		/// The menu is built once, on first use, and reused afterwards. A project setting chooses
		/// between a flat list of all variants and a tree of root units with submenus filled on
		/// demand.
		/// </summary>
		void ensureSelectorFilled()
		{
			if (selectorContextMenuStrip.Items.Count <= 0)
			{
				using (WaitCursor wc = new WaitCursor(this))
				{
					if (_currentTestedPlannedTestCaseVariant.Project.Settings.UseFlatTestRunJumpSelectorMenu)
					{
						var l = _currentTestedPlannedTestCaseVariant.PlannedTestCase.TestRun.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()
						{
							AdHocCache = _adHocCache,
							IgnoreTestRunCumulationSettings = false,
							ItemGetMethod = ItemGetMethod.FromMemory
						});

						int i = 0;
						foreach (var ptcv in l)
						{
							if (ptcv != null)
							{
								ToolStripMenuItem mi = new ToolStripMenuItem()
								{
									Tag = ptcv,
									Text = string.Format("{0}/{1} - {2}", i + 1, l.Count, ptcv.TitleIntelligent)
								};
								mi.Click += miClickByIndex;
								// The list position is stored on the variant's Tag so
								// miClickByIndex can jump without searching. A null entry still
								// advances i, keeping numbers in step with list positions.
								ptcv.Tag = i;
								selectorContextMenuStrip.Items.Add(mi);
							}

							i++;
						}
					}
					else
					{
						var l = _currentTestedPlannedTestCaseVariant.PlannedTestCase.TestRun.GetRootPlannedTestUnits();

						foreach (var testUnit in l)
						{
							ToolStripMenuItem mi = new ToolStripMenuItem
							{
								Tag = testUnit,
								Text = testUnit.TitleIntelligent,
								Image = TreeImageResources.MainTree_PlannedTestUnit
							};
							// The lone child makes the submenu openable; its real children are
							// loaded when it opens.
							mi.DropDownItems.Add(new ToolStripMenuItem(Dummy));
							mi.DropDownOpening += (sender, e) =>
							{
								var m = (ToolStripMenuItem)sender;
								fillChilds(m);
							};
							selectorContextMenuStrip.Items.Add(mi);
						}
					}
				}
			}
		}

		/// <summary>
		/// Replaces the placeholder child with the unit's child units, which get the same on-demand
		/// pattern, followed by its variants. A unit with neither gets a single disabled entry, and
		/// the early return keeps that entry in place.
		/// </summary>
		void fillChilds(ToolStripDropDownItem testUnitMenuItem)
		{
			if (testUnitMenuItem.DropDownItems.Count <= 0 || testUnitMenuItem.DropDownItems[0].Text == Dummy)
			{
				testUnitMenuItem.DropDownItems.Clear();
				var testUnit = (PlannedTestUnit)testUnitMenuItem.Tag;
				var childUnits = testUnit.ChildPlannedTestUnits;
				var childVariants = testUnit.GetChildPlannedTestVariants();

				if (childUnits.Count <= 0 && childVariants.Count <= 0)
				{
					testUnitMenuItem.DropDownItems.Add(new ToolStripMenuItem()
								{
									Text = Resources.PerformTestsWizardForm_fillChilds__No_items_present_,
									Enabled = false
								});
					return;
				}

				foreach (var testUnitChild in childUnits)
				{
					ToolStripMenuItem mi = new ToolStripMenuItem
					{
						Tag = testUnitChild,
						Text = testUnitChild.TitleIntelligent,
						Image = TreeImageResources.MainTree_PlannedTestUnit
					};
					mi.DropDownItems.Add(new ToolStripMenuItem(Dummy));
					mi.DropDownOpening += (sender, e) =>
					{
						var m = (ToolStripMenuItem)sender;
						fillChilds(m);
					};
					testUnitMenuItem.DropDownItems.Add(mi);
				}

				foreach (var ptcv in childVariants)
				{
					ToolStripMenuItem mi = new ToolStripMenuItem()
					{
						Tag = ptcv,
						Text = ptcv.TitleIntelligent
					};
					mi.Click += miClickByElement;
					testUnitMenuItem.DropDownItems.Add(mi);
				}
			}
		}

		/// <summary>
		/// Reads the position that ensureSelectorFilled stored on the variant's Tag.
		/// </summary>
		void miClickByIndex(object sender, EventArgs e)
		{
			ToolStripMenuItem mi = (ToolStripMenuItem)sender;
			PlannedTestCaseVariant ptcv = (PlannedTestCaseVariant)mi.Tag;
			int i = (int)ptcv.Tag;
			_currentTestedPlannedTestCaseVariantIndex = i;
			gotoIndex(_currentTestedPlannedTestCaseVariantIndex.Value);
		}

		/// <summary>
		/// Used by tree-menu entries. These carry no index, so gotoElement finds the position
		/// again.
		/// </summary>
		void miClickByElement(object sender, EventArgs e)
		{
			ToolStripMenuItem mi = (ToolStripMenuItem)sender;
			PlannedTestCaseVariant ptcv = (PlannedTestCaseVariant)mi.Tag;
			gotoElement(ptcv);
		}

		#endregion

		#region IDisposable Members

	   	protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
