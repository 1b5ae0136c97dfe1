/*
 * Adapts a TestRun business object to a node in the left tree and decides its icon, its children,
 * its dashboard content and how app-wide commands act on it. Routed commands are checked and run
 * through the items of a TestRunTreeContextMenuStrip, so the menu and the command routing share
 * one set of enable rules and handlers. The dashboard path loads the run's planned test case
 * variants into the grid's cumulated table, then fills a summary from the run's dates, counts and
 * durations. Project and per-user settings decide whether a dashboard is shown, whether
 * double-click opens the editor, whether child nodes appear and whether the run's state image
 * counts toward its parent's.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using Ralvenor.VoyagerLibrary.Tools;
using SybeNix.DynamicScripting.Code.TemplateScripting;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns;
using SybeNix.Main.Code.CommandRouting;
using SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips;
using SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestPlansAndRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Main.Code;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids.Base;
using SybeNix.Runtime.Code.Defaults;
using SybeNix.Runtime.Code.Helper;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.UI.Main.RightArea.Dashboard.Common;
using SybeNix.Main.UI.Main.RightArea.Dashboard.DashboardControls;
#pragma warning disable 649
namespace SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TestPlansAndRuns
{
    public class TestRunTreeItemHolder : TreeItemHolderBase
    {
        public TestRunTreeItemHolder(TreeItemHolderContext context) : base(context)
        {
        }

        public override TreeSelectionType NodeType
        {
            get
            {
                return TreeSelectionType.TestRun;
            }
        }



        /// <summary>
        /// Resolves the dashboard mode from project settings. With ShowDashboard off the result is
        /// always WithoutDashboard. With it on, the project's test-run default is used unless that
        /// default is Default, which falls back to WithDashboard. Example: ShowDashboard true with
        /// DefaultDashboardUsageForTestRuns set to Default gives WithDashboard.
        /// </summary>
        public override DashboardUsage DashboardUsage
        {
            get
            {
                var project = Host.Current.CurrentProject;
                if (project.Settings.ShowDashboard)
                {
                    var result = project.Settings.DefaultDashboardUsageForTestRuns;
                    if (result != DashboardUsage.Default)
                    {
                        return result;
                    }
                    return DashboardUsage.WithDashboard;
                }
                else
                {
                    return DashboardUsage.WithoutDashboard;
                }
            }
        }
        /// <summary>
        /// True for every DashboardUsage value other than WithoutDashboard, so WithDashboard and
        /// any other explicit project default both count as having a dashboard.
        /// </summary>
        public override Boolean HasDashboard
        {
            get
            {
                return DashboardUsage != DashboardUsage.WithoutDashboard;
            }
        }
        public override void FillAndConfigureDashboard(DashboardFillInformation information)
        {
            base.FillAndConfigureDashboard(information);

            // The cumulated table is emptied and its columns are re-added before any rows go in,
            // so a refill for another selection does not keep rows from an earlier fill.
            information.Grid.CumulatedTable.Clear();
            information.Grid.AddCumulatedTableColumns();

            var item = Item;
            // Collects the run's planned test case variants, flattened from the whole hierarchy.
            // The call reuses the grid's ad-hoc cache and honours the project's test-run
            // cumulation settings.
            var plannedTestCaseVariants = item.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation()
                                                                                   {
                                                                                       AdHocCache = information.Grid.AdHocCache,
                                                                                       IgnoreTestRunCumulationSettings = false,
                                                                                       ItemGetMethod = ItemGetMethod.AutoIndividualOrCumulated
                                                                                   });
            TimeSpan actualDuration;
            // Adds a cumulated row for the variants, with the shared double-click handler. The out
            // parameter actualDuration is filled here and is later shown as the actual duration in
            // the summary, so this call must stay before the summary is built.
            information.Grid.AddCumulatedRows(DashboardHelper.AddCumulatedRowInfoDoubleClickHandler, plannedTestCaseVariants, item, true, out actualDuration);


            information.Title = Item.TitleIntelligent;
            information.DashboardControlType = GetDashboardType(DashboardUsage);
            var tests = Item.GetAllPlannedTestCases();
            var units = Item.GetAllPlannedTestUnits();

            information.Summary[Resources.SR_TestRun_UserReadableObjectType_TestRun] = Item.Title;
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_State] = StringHelper.GetEnumDescription(Item.State);
            information.Summary[String.Empty] = String.Empty;
            // The valid-from and valid-until rows are written only when SybeNixDateTimeHelper
            // accepts the date; otherwise those labels are left out of the summary.
            if (SybeNixDateTimeHelper.IsDateValid(Item.ValidFrom)) 
                information.Summary[Resources.SR_TestRun_UserReadableObjectType_ValidFrom] = Item.ValidFrom;
            if (SybeNixDateTimeHelper.IsDateValid(Item.ValidTo)) 
                information.Summary[Resources.SR_TestRun_UserReadableObjectType_ValidUntil] = Item.ValidTo;

            // The start and finish rows are always written, unlike the validity rows, and each
            // date is turned into its text by the render scope helper.
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_DateStarted] = RenderScope.StaticGetDateStringOrEmptyPlaceholder(Item.DateStarted);
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_DateFinished] = RenderScope.StaticGetDateStringOrEmptyPlaceholder(Item.DateFinished);
            information.Summary[String.Empty] = String.Empty;

            information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestUnits] = units.Count;
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestCases] = tests.Count;
            information.Summary[String.Empty] = String.Empty;

            // The estimated duration comes from the planned test cases collection. The actual
            // duration is the value produced by AddCumulatedRows above.
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_EstimatedDuration] = SybeNixStringHelper.FormatTimeSpan(tests.EstimatedDuration);
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_ActualDuration] = SybeNixStringHelper.FormatTimeSpan(actualDuration);
            information.Summary[String.Empty] = String.Empty;
            // The modified and created rows join the culture-dependent short date pattern "d" and
            // the user's display name, separated by a comma and a space.
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_Modified] = String.Format("{0}, {1}", item.DateModified.ToString("d"), item.UserModified.NameIntelli);
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_Created] = String.Format("{0}, {1}", item.DateCreated.ToString("d"), item.UserCreated.NameIntelli);
        }



        /// <summary>
        /// UpdateUI runs first so that the menu items' Enabled flags match the current run. Each
        /// handled command then copies the state of its menu item. Continue, Finish and Properties
        /// also require context menu strips to be allowed, while Delete depends only on its menu
        /// item. Any other command falls through to the base class.
        /// </summary>
        public override UICommandResultInformation CheckCommandEnabled(ref Boolean isEnabled, UICommand command, UICommandEventArgs args)
        {
            var contextMenuStrip = MyContextMenuStrip;
            contextMenuStrip.UpdateUI();

            if (ReferenceEquals(command ,AppCommandTypes.ContinueTestRun))
            {
                isEnabled = Context.AllowContextMenuStrips &&
                            contextMenuStrip.continueToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (ReferenceEquals(command, AppCommandTypes.FinishTestRun))
            {
                isEnabled = Context.AllowContextMenuStrips &&
                            contextMenuStrip.finishToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (ReferenceEquals(command, AppCommandTypes.Properties))
            {
                isEnabled = Context.AllowContextMenuStrips &&
                            contextMenuStrip.editTestRunToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            if (ReferenceEquals(command, AppCommandTypes.Delete))
            {
                isEnabled = contextMenuStrip.deleteToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }
            return base.CheckCommandEnabled(ref isEnabled, command, args);
        }
        /// <summary>
        /// Carries out routed commands by clicking the matching context menu item, so the menu
        /// handlers are the one implementation for continue, finish, edit and delete. This method
        /// does not check Enabled itself.
        /// </summary>
        public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
        {
            if (ReferenceEquals(command, AppCommandTypes.ContinueTestRun))
            {
                MyContextMenuStrip.continueToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (ReferenceEquals(command, AppCommandTypes.FinishTestRun))
            {
                MyContextMenuStrip.finishToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (ReferenceEquals(command, AppCommandTypes.Properties))
            {
                MyContextMenuStrip.editTestRunToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (ReferenceEquals(command, AppCommandTypes.Delete))
            {
                MyContextMenuStrip.deleteToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            return base.ExecuteCommand(command, args);
        }


        /// <summary>
        /// Typed view of the base item. The as-cast yields null when the stored item is some other
        /// type.
        /// </summary>
        public TestRun Item
        {
            get
            {
                return base.Item as TestRun;
            }

            set
            {
                base.Item = value;
            }
        }
        /// <summary>
        /// Picks the icon from the run state. Not started, started and finished each map to their
        /// own image key, and any other state throws ArgumentOutOfRangeException.
        /// </summary>
        public override Int32 ImageIndex
        {
            get
            {
                switch (Item.State)
                {
                    case TestRunState.NotStarted:
                        return MapImageKeyToImageIndex("testrun-unstarted");
                    case TestRunState.Started:
                        return MapImageKeyToImageIndex("testrun-running");
                    case TestRunState.Finished:
                        return MapImageKeyToImageIndex("testrun-finished");
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public override String HtmlSummaryTemplateRelativeFilePath
        {
            get
            {
                return @"testrun\main-summary.html";
            }
        }

        /// <summary>
        /// Test runs have no details template, only the summary template above.
        /// </summary>
        public override String HtmlDetailsTemplateRelativeFilePath
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Typed access to the menu. The cast relies on ContextMenuStrip below supplying a
        /// TestRunTreeContextMenuStrip.
        /// </summary>
        public TestRunTreeContextMenuStrip MyContextMenuStrip
        {
            get
            {
                return (TestRunTreeContextMenuStrip)ContextMenuStrip;
            }
        }
        public override TreeItemHolderBaseContextMenuStrip ContextMenuStrip
        {
            get
            {
                // Passes CheckGetContextMenuStrip a factory that creates a menu bound to this
                // holder.
                return CheckGetContextMenuStrip(() => new TestRunTreeContextMenuStrip(this));
            }
        }

        /// <summary>
        /// After the base handling, a double-click opens the run editor through the edit menu item,
        /// but only when context menus are allowed and AllowDoubleClick is true.
        /// </summary>
        public override void HandleDoubleClick()
        {
            base.HandleDoubleClick();
            if (Context.AllowContextMenuStrips && AllowDoubleClick)
            {
                MyContextMenuStrip.editTestRunToolStripMenuItem.PerformClick();
            }
        }

        public override Boolean AllowDoubleClick
        {
            get
            {
                // When the current user has intelligent double-click on nodes turned on, this
                // holder's own double-click action is switched off.
                if (Item.Project.Settings.CurrentUser.ProjectSettings.UseIntelligentDoubleClickOnNodes)
                {
                    return false;
                }
                return true;
            }
        }




        /// <summary>
        /// Decides, per project cumulation mode, whether this run's state image counts toward its
        /// parent's. NoCumulation needs the latest run to also be finished, LatestUnfinished needs
        /// only the latest run in any state, AllFinished needs any finished run, and
        /// AllFinishedAutoIndividual accepts every run. Example: a finished run that is not the
        /// latest counts under AllFinished but not under NoCumulation. Unknown modes throw.
        /// </summary>
        protected override Boolean DoesStateImageAffectParentStateImage()
        {
            switch (Item.Project.Settings.TestRunCumulationMode)
            {
                case TestRunCumulationMode.NoCumulation:
                    return Item.IsLatest &&
                           Item.State == TestRunState.Finished;
                case TestRunCumulationMode.LatestUnfinished:
                    return Item.IsLatest;
                case TestRunCumulationMode.AllFinished:
                    return Item.State == TestRunState.Finished;
                case TestRunCumulationMode.AllFinishedAutoIndividual:
                    return true;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
        {
            // Child nodes are produced only when the current user's settings enable test run
            // children in the tree; otherwise this node gets none in either mode.
            if (Host.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.TreeShowTestRunChildren)
            {
                switch (childNodesMode)
                {
                    case PopulateChildNodesMode.RealChildren:
                        // Full population creates one PlannedTestUnitTreeItemHolder for each root
                        // planned test unit and attaches it under this node's connected tree node.
                        foreach (PlannedTestUnit plannedTestUnit in Item.GetRootPlannedTestUnits())
                        {
                            PlannedTestUnitTreeItemHolder testUnitNode = new PlannedTestUnitTreeItemHolder(Context) { Item = plannedTestUnit };
                            testUnitNode.AddToParentNode(ConnectedNode);
                        }
                        break;
                    case PopulateChildNodesMode.DynamicChildOnly:
                        // Dynamic mode adds only the dummy child node, and only when root planned
                        // test units exist, so no real holders are created at this point.
                        if (Item.HasRootPlannedTestUnits)
                        {
                            AddDynamicChildDummyNode();
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("childNodesMode");
                }
            }
        }
    }
}
