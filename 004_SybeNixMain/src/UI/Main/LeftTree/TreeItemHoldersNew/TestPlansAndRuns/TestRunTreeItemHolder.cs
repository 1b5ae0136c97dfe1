/*
 * Shows a single test run as a node in the left tree, and ties it to its dashboard, icon, popup
 * menu and child nodes. Commands are routed through the popup menu. CheckCommandEnabled refreshes
 * the menu and copies the matching item's enabled state, and ExecuteCommand clicks that same item,
 * so the menu and the command agree. The dashboard is filled from the run's planned test case
 * variants, cases and units. Project settings decide whether a dashboard is used, whether timing
 * rows appear and whether the run's state image counts toward its parent. The children are the
 * run's root planned test units, shown only when the current user's setting allows it.
 */
using System;
using Ralvenor.VoyagerLibrary.Tools;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
using SybeNix.Runtime.Code.Helper;
using SybeNix.Main.Properties;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.UI.Main.RightArea.Dashboard.Common;
using SybeNix.Main.UI.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.UI.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns;
using SybeNix.Main.Code.CommandRouting;
using DevExpress.XtraBars;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns
{
	/// <summary>
	/// Item holder for test runs
	/// </summary>
	public class TestRunTreeItemHolder : TreeItemHolderBase
	{
		public TestRunTreeItemHolder(TreeItemHolderContext context) : base(context)
		{
		}

		/// <summary>
		/// Node type for test run
		/// </summary>
		public override TreeSelectionType NodeType
		{
			get { return TreeSelectionType.TestRun; }
		}

		/// <summary>
		/// Gets the dashboard mode as is configured in the settings
		/// </summary>
		public override DashboardUsage DashboardUsage
		{
			get
			{
				// The checks run in this order: a dashboard switched off in project settings wins
				// first. Otherwise the project's test-run default applies, unless that default is
				// Default, which falls back to AsLoadedTextUrl. For example, ShowDashboard true
				// with the default set to Default gives AsLoadedTextUrl.
				Project project = Host.Current.CurrentProject;
				if (project.Settings.ShowDashboard == false)
					return DashboardUsage.DontUse;

				DashboardUsage usage = project.Settings.DefaultDashboardUsageForTestRuns;
				if (usage != DashboardUsage.Default)
					return usage;

				return DashboardUsage.AsLoadedTextUrl;
			}
		}

		/// <summary>
		/// true: supports a dashboard
		/// </summary>
		public override bool HasDashboard
		{
			get
			{
				// This follows from DashboardUsage, so it obeys the same settings and is false
				// only when that resolves to DontUse.
				return (DashboardUsage != DashboardUsage.DontUse);
			}
		}

		/// <summary>
		/// The test run item
		/// </summary>
		public TestRun Item
		{
			// The "as" cast yields null when the base item is not a TestRun, and the members below
			// use Item without a null check, so a TestRun must be assigned before they run.
			get { return base.Item as TestRun; }
			set { base.Item = value; }
		}

		/// <summary>
		/// Image index for test run state
		/// </summary>
		public override int ImageIndex
		{
			get
			{
				// Each of the three states maps to its own image key, and any other state value
				// throws, so a new TestRunState value needs a case here.
				switch (Item.State)
				{
					case TestRunState.Unstarted:
						return MapImageKeyToImageIndex("testrun-unstarted");
					case TestRunState.Running:
						return MapImageKeyToImageIndex("testrun-running");
					case TestRunState.Finished:
						return MapImageKeyToImageIndex("testrun-finished");
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		public override string HtmlSummaryTemplateRelativeFilePath
		{
			get { return @"testrun\main-summary.html"; }
		}

		public override string HtmlDetailsTemplateRelativeFilePath
		{
			get { return null; }
		}

		public TreeItemPopupMenus.TestPlansAndRuns.TestRunTreePopupMenu MyPopupMenu
		{
			get
			{
				// This cast relies on PopupMenu returning the TestRunTreePopupMenu that its
				// factory below builds.
				return (TreeItemPopupMenus.TestPlansAndRuns.TestRunTreePopupMenu)PopupMenu;
			}
		}

		public override TreeItemHolderBasePopupMenu PopupMenu
		{
			get
			{
				// The menu is not built here directly; CheckGetPopupMenu receives a factory that
				// builds the menu from the context's bar manager and this holder.
				return CheckGetPopupMenu(new CreatePopupMenu(() => new TreeItemPopupMenus.TestPlansAndRuns.TestRunTreePopupMenu(Context.BarManager, this)));
			}
		}

		public override bool AllowDoubleClick
		{
			get
			{
				// When the current user has intelligent double-click turned on, this returns
				// false, and HandleDoubleClick then does not open the edit item.
				if (Item.Project.Settings.CurrentUser.ProjectSettings.UseIntelligentDoubleClickOnNodes)
					return false;

				return true;
			}	
		}

		/// <summary>
		/// Fills the dashboard of a test run with information.
		/// </summary>
		public override void FillAndConfigureDashboard(DashboardFillInformation information)
		{
			// After the base fill, the cumulated table is cleared and its columns are added again,
			// so rows left by a previously shown item do not remain.
			base.FillAndConfigureDashboard(information);

			information.Grid.CumulatedTable.Clear();
			information.Grid.AddCumulatedTableColumns();

			TestRun testRun = Item;
			// Variants are gathered deep and flat across the run, reuse the grid's ad hoc cache
			// and respect the project's test run cumulation settings.
			PlannedTestCaseVariantCollection variants = testRun.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation { AdHocCache = information.Grid.AdHocCache, IgnoreTestRunCumulationSettings = false, ItemGetMethod = ItemGetMethod.Default });

			TimeSpan actualDuration;
			// Besides adding the rows, this call returns the run's actual duration, which the
			// timing rows further down use.
			information.Grid.AddCumulatedRows(DashboardHelper.AddCumulatedRowInfoDoubleClickHandler, variants, testRun, true, out actualDuration);

			information.Title = Item.TitleIntelligent;
			information.DashboardControlType = GetDashboardType(DashboardUsage);

			PlannedTestCaseCollection cases = Item.GetAllPlannedTestCases();
			PlannedTestUnitCollection units = Item.GetAllPlannedTestUnits();

			information.Summary[Resources.SR_TestRun_UserReadableObjectType_TestRun] = Item.Title;
			information.Summary[Resources.SR_TestRun_UserReadableObjectType_State] = Item.State.GetEnumDescription();
			information.Summary[string.Empty] = string.Empty; //empty row

			// The valid-from and valid-to rows appear only for dates that pass IsDateValid, while
			// the started and finished rows are always added through the render scope helper.
			if (SybeNixDateTimeHelper.IsDateValid(Item.ValidFrom))
				information.Summary[Resources.SR_TestRun_UserReadableObjectType_ValidFrom] = Item.ValidFrom;
			if (SybeNixDateTimeHelper.IsDateValid(Item.ValidTo))
				information.Summary[Resources.SR_TestRun_UserReadableObjectType_ValidUntil] = Item.ValidTo;

			information.Summary[Resources.SR_TestRun_UserReadableObjectType_DateStarted] = DynamicScripting.Code.TemplateScripting.RenderScope.StaticGetDateStringOrEmptyPlaceholder(Item.DateStarted);
			information.Summary[Resources.SR_TestRun_UserReadableObjectType_DateFinished] = DynamicScripting.Code.TemplateScripting.RenderScope.StaticGetDateStringOrEmptyPlaceholder(Item.DateFinished);
			information.Summary[string.Empty] = string.Empty; //empty row

			information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestUnits] = units.Count;
			information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestCases] = cases.Count;
			information.Summary[string.Empty] = string.Empty; //empty row

			// The duration rows appear only when the project uses the testing timer. The estimate
			// comes from the planned cases, and the actual time comes from AddCumulatedRows above.
			if (Host.Current.CurrentProject.Settings.UseTestingTimer)
			{
				information.Summary[Resources.SR_TestRun_UserReadableObjectType_EstimatedDuration] = cases.EstimatedDuration.FormatTimeSpan();
				information.Summary[Resources.SR_TestRun_UserReadableObjectType_ActualDuration] = actualDuration.FormatTimeSpan();
				information.Summary[string.Empty] = string.Empty; //empty row
			}

			// Dates use the "d" short date pattern of the current culture and are followed by the
			// user's display name.
			information.Summary[Resources.SR_TestRun_UserReadableObjectType_Modified] = string.Format("{0}, {1}", Item.DateModified.ToString("d"), Item.UserModified.NameIntelli);
			information.Summary[Resources.SR_TestRun_UserReadableObjectType_Created] = string.Format("{0}, {1}", Item.DateCreated.ToString("d"), Item.UserCreated.NameIntelli);
		}

		public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args)
		{
			// UpdateUI runs first so that each menu item's Enabled value is current before it is
			// copied. Continue, Finish and Properties also require Context.AllowPopupMenus, Delete
			// follows only its menu item, and any other command falls through to the base class.
			TestRunTreePopupMenu menu = MyPopupMenu;
			menu.UpdateUI();

			if (command == AppCommandTypes.ContinueTestRun)
			{
				isEnabled = Context.AllowPopupMenus && menu.continueToolStripMenuItem.Enabled;
				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.FinishTestRun)
			{
				isEnabled = Context.AllowPopupMenus && menu.finishToolStripMenuItem.Enabled;
				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.Properties)
			{
				isEnabled = Context.AllowPopupMenus && menu.editTestRunToolStripMenuItem.Enabled;
				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.Delete)
			{
				isEnabled = menu.deleteToolStripMenuItem.Enabled;
				return UICommandResultInformation.WasProcessed;
			}

			return base.CheckCommandEnabled(ref isEnabled, command, args);
		}

		public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
		{
			// Each handled command clicks its menu item, so it runs exactly the menu's handler.
			// Enablement is not checked again here.
			if (command == AppCommandTypes.ContinueTestRun)
			{
				MyPopupMenu.continueToolStripMenuItem.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.FinishTestRun)
			{
				MyPopupMenu.finishToolStripMenuItem.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.Properties)
			{
				MyPopupMenu.editTestRunToolStripMenuItem.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.Delete)
			{
				MyPopupMenu.deleteToolStripMenuItem.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}

			return base.ExecuteCommand(command, args);
		}

		public override void HandleDoubleClick()
		{
			// The base handling always runs first. The edit item is clicked only when popup menus
			// are allowed and AllowDoubleClick is true.
			base.HandleDoubleClick();

			if (Context.AllowPopupMenus && AllowDoubleClick)
			{
				MyPopupMenu.editTestRunToolStripMenuItem.PerformClick();
				return;
			}
		}

		protected override bool DoesStateImageAffectParentStateImage()
		{
			// The project's cumulation mode decides whether this run's state image counts toward
			// its parent's. JustLatest needs the latest run and a finished state, AllStartedLatest
			// needs only the latest run, AllFinishedLatest needs only a finished state, and AllAny
			// always counts. For example, under JustLatest the latest run that is still Running
			// gives false. Unknown modes throw.
			switch (Item.Project.Settings.TestRunCumulationMode)
			{
				case TestRunCumulationMode.JustLatest:
					return (Item.IsLatest && Item.State == TestRunState.Finished);
				case TestRunCumulationMode.AllStartedLatest:
					return Item.IsLatest;
				case TestRunCumulationMode.AllFinishedLatest:
					return (Item.State == TestRunState.Finished);
				case TestRunCumulationMode.AllAny:
					return true;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
		{
			// When the user's TreeShowTestRunChildren setting is off, the node gets no children at
			// all, not even the dummy node.
			if (Host.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.TreeShowTestRunChildren)
			{
				PlannedTestUnitCollection root = Item.GetRootPlannedTestUnits();
				switch (childNodesMode)
				{
					// RealChildren creates one PlannedTestUnitTreeItemHolder per root unit and
					// attaches it under this node. DynamicChildOnly adds only a dummy node, and
					// only when root units exist.
					case PopulateChildNodesMode.RealChildren:
						foreach (PlannedTestUnit unit in root)
						{
							var newHolder = new PlannedTestUnitTreeItemHolder(Context);
							newHolder.Item = unit;
							newHolder.AddToParentNode(ConnectedNode);
						}
						break;
					case PopulateChildNodesMode.DynamicChildOnly:
						if (Item.HasRootPlannedTestUnits)
							AddDynamicChildDummyNode();
						break;
					default:
						throw new ArgumentOutOfRangeException("childNodesMode");
				}
			}
		}
	}
}
