using System;
using SybeNix.DynamicScripting;
using SybeNix.DynamicScripting.Code.TemplateScripting;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns;
using SybeNix.Main.Main.RightArea.Dashboard.Common;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.Helper;
using SybeNix.RuntimeWindowsMain.Code.UI;
using ZetaLongPaths;
using Ralvenor.VoyagerLibrary.Tools;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns
{
    public class TestRunTreeItemHolder : TreeItemHolderBase
    {
        public TestRunTreeItemHolder(TreeItemHolderContext context)
            : base(context)
        {
        }

        public override TreeSelectionType NodeType
        {
            get { return TreeSelectionType.TestRun; }
        }

        public override DashboardUsage DashboardUsage
        {
            get
            {
                var project = MainHost.Current.CurrentProject;
                if (!project.Settings.ShowDashboard)
                    return DashboardUsage.DisableDashboard;

                var testRunDashboardUsage = project.Settings.DefaultDashboardUsageForTestRuns;
                return testRunDashboardUsage == DashboardUsage.NoDefault ? DashboardUsage.Grid : testRunDashboardUsage;
            }
        }

        public override bool HasDashboard
        {
            get { return DashboardUsage != DashboardUsage.DisableDashboard; }
        }

        public new TestRun Item
        {
            get { return base.Item as TestRun; }
            set { base.Item = value; }
        }

#region image and detail controls properties

        public override int ImageIndex
        {
            get
            {
                switch (Item.State)
                {
                    case TestRunState.Unstarted:
                        return TreeImageResourceHelper.MapImageKeyToImageIndex("testrun-unstarted");
                    case TestRunState.Running:
                        return TreeImageResourceHelper.MapImageKeyToImageIndex("testrun-running");
                    case TestRunState.Finished:
                        return TreeImageResourceHelper.MapImageKeyToImageIndex("testrun-finished");
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

#if !DISABLE_HTML_REPORTS
        public override string HtmlSummaryTemplateRelativeFilePath
        {
            get { return "testrun\\main-summary.html"; }
        }
#endif

        public override string HtmlDetailsTemplateRelativeFilePath
        {
            get
            {
                return null;
            }
        }

#endregion

        public TestRunTreePopupMenu MyPopupMenu
        {
            get
            {
                return (TestRunTreePopupMenu)PopupMenu;
            }
        }

        public override TreeItemHolderBasePopupMenu PopupMenu
        {
            get { return CheckGetPopupMenu(() => new TestRunTreePopupMenu(Context.BarManager, this)); }
        }

        public override bool AllowDoubleClick
        {
            get
            {
                if (MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseIntelligentDoubleClickOnNodes)
                    return false;
                return true;
            }
        }

#region dashboard
        public override void FillAndConfigureDashboard(DashboardFillInformation information)
        {
            base.FillAndConfigureDashboard(information);

            information.Grid.CumulatedTable.Clear();
            information.Grid.AddCumulatedTableColumns();

            var testRun = Item;
            var pctvs = testRun.GetAllPlannedTestCaseVariantsDeepFlat(new ItemGetInformation
                                                                                        {
                                                                                            AdHocCache = information.Grid.AdHocCache,
                                                                                            IgnoreTestRunCumulationSettings = false,
                                                                                            ItemGetMethod = ItemGetMethod.FromTestRuns
                                                                                        });
            TimeSpan duration;
            information.Grid.AddCumulatedRows(DashboardHelper.AddCumulatedRowInfoDoubleClickHandler, pctvs, testRun, true, out duration,
                                              false);

            information.Title = Item.TitleIntelligent;
            information.DashboardControlType = GetDashboardType(DashboardUsage);

            var pctc = Item.GetAllPlannedTestCases();
            var ptus = Item.GetAllPlannedTestUnits();

            information.Summary[Resources.SR_TestRun_UserReadableObjectType_TestRun] = Item.Title;
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_State] = StringHelper.GetEnumDescription( Item.State, true);

            information.Summary[string.Empty] = string.Empty;

            if (SybeNixDateTimeHelper.IsDateValid(Item.ValidFrom))
                information.Summary[Resources.SR_TestRun_UserReadableObjectType_ValidFrom] = Item.ValidFrom;
            if (SybeNixDateTimeHelper.IsDateValid(Item.ValidTo))
                information.Summary[Resources.SR_TestRun_UserReadableObjectType_ValidUntil] = Item.ValidTo;

            information.Summary[Resources.SR_TestRun_UserReadableObjectType_DateStarted] = RenderScope.StaticGetDateStringOrEmptyPlaceholder(Item.DateStarted);
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_DateFinished] = RenderScope.StaticGetDateStringOrEmptyPlaceholder(Item.DateFinished);

            information.Summary[string.Empty] = string.Empty;

            information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestUnits] = ptus.Count;
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_NoOfTestCases] = pctc.Count;

            information.Summary[string.Empty] = string.Empty;

            if (MainHost.Current.CurrentProject.Settings.UseTestingTimer)
            {
                information.Summary[Resources.SR_TestRun_UserReadableObjectType_EstimatedDuration] = SybeNixStringHelper.FormatTimeSpan(pctc.EstimatedDuration);
                information.Summary[Resources.SR_TestRun_UserReadableObjectType_ActualDuration] = SybeNixStringHelper.FormatTimeSpan(duration);

                information.Summary[string.Empty] = string.Empty;
            }

            information.Summary[Resources.SR_TestRun_UserReadableObjectType_Modified] = Item.DateModified.ToString("d") + ", " + Item.UserModified.NameIntelli;
            information.Summary[Resources.SR_TestRun_UserReadableObjectType_Created] = Item.DateCreated.ToString("d") + ", " + Item.UserCreated.NameIntelli;

            DashboardFillHelper.CheckAddPromotedAttributes(information.Summary, Item);

            }
#endregion

        public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args)
        {
            var spp = MyPopupMenu;
            spp.UpdateUI();
            if (command == AppCommandTypes.ContinueTestRun)
            {
                isEnabled = Context.AllowPopupMenus && spp.continueToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.FinishTestRun)
            {
                isEnabled = Context.AllowPopupMenus && spp.finishToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Properties)
            {
                isEnabled = Context.AllowPopupMenus && spp.editTestRunToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Delete)
            {
                isEnabled = spp.deleteToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            return base.CheckCommandEnabled(ref isEnabled, command, args);
        }

        public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
        {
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
            base.HandleDoubleClick();
            if (Context.AllowPopupMenus)
                if (AllowDoubleClick)
                    MyPopupMenu.editTestRunToolStripMenuItem.PerformClick();
        }

        public override bool HandleKeyboardShortcut(System.Windows.Forms.Keys keys)
        {
            switch (keys)
            {
                case System.Windows.Forms.Keys.Delete:
                    MyPopupMenu.deleteToolStripMenuItem.PerformClick();
                    break;
                default:
                    return false;
            }
            return true;
        }

        protected override bool DoesStateImageAffectParentStateImage()
        {
            switch (Item.Project.Settings.TestRunCumulationMode)
            {
                case TestRunCumulationMode.LatestFinished:
                    return Item.IsLatest && Item.State == TestRunState.Finished;
                case TestRunCumulationMode.Latest:
                    return Item.IsLatest;
                case TestRunCumulationMode.AllFinished:
                    return Item.State == TestRunState.Finished;
                case TestRunCumulationMode.UnknownIsOk:
                    return true;
                case TestRunCumulationMode.UnknownIsError:
                    return true;
                default:
                    throw new ArgumentOutOfRangeException(nameof(TestRunCumulationMode), Item.Project.Settings.TestRunCumulationMode, null);
            }
        }

        protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
        {
            if (MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.TreeShowTestRunChildren)
            {
                switch (childNodesMode)
                {
                    case PopulateChildNodesMode.RealChildren:
                        foreach (var ptu in Item.GetRootPlannedTestUnits())
                        {
                            var ptuth = new PlannedTestUnitTreeItemHolder(Context) { Item = ptu };
                            ptuth.AddToParentNode(ConnectedNode);
                        }

                        break;
                    case PopulateChildNodesMode.DynamicChildOnly:
                        if (Item.HasRootPlannedTestUnits)
                        {
                            AddDynamicChildDummyNode();
                        }

                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(childNodesMode));
                }
            }
        }

#if !DISABLE_MULTI_SELECT
        public override bool MultiSelectCanDelete
        {
            get
            {
                return true;
            }
        }

        public override void MultiSelectDoDelete()
        {
            base.MultiSelectDoDelete();
            RemoveAndDelete();
        }
#endif
    }
}
