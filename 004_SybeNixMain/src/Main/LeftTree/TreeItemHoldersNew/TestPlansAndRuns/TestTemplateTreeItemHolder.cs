using System;
using SybeNix.Main.AppHost;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns;
using SybeNix.Main.Main.RightArea.Dashboard.Common;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;

#if !DISABLE_DASHBOARD
#endif
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.Properties;
using SybeNix.RuntimeWindowsMain.Code.UI;
using ZetaLongPaths;
using SybeNix.AppVersion;
using ZetaAsync;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns
{
    public class TestTemplateTreeItemHolder  :TreeItemHolderBase
    {
        public TestTemplateTreeItemHolder(TreeItemHolderContext context) : base(context) { }

        #region image and detail controls properties

        public override int ImageIndex
        {
            get {  return TreeImageResourceHelper.MapImageKeyToImageIndex("testtemplate"); }
        }

        public override string Text
        {
            get
            {
                return Resources.SR_TestTemplateTreeItemHolder_Text_Template;
            }
        }

#if !DISABLE_HTML_REPORTS
        public override string HtmlSummaryTemplateRelativeFilePath
        {
            get { return "testtemplate\\main-summary.html"; }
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

        public TestTemplateTreePopupMenu MyPopupMenu
        {
            get
            {
                return (TestTemplateTreePopupMenu)PopupMenu;
            }
        }

        public override TreeItemHolderBasePopupMenu PopupMenu
        {
            get { return CheckGetPopupMenu(() => new TestTemplateTreePopupMenu(Context.BarManager, this)); }
        }

        public override TreeSelectionType NodeType
        {
            get { return TreeSelectionType.TestTemplate; }
        }

        public new TestPlan Item
        {
            get { return base.Item as TestPlan; }
            set { base.Item = value; }
        }

        protected override bool UseTreeMapLocator
        {
            get
            {
                return false;
            }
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

        public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args)
        {
            var spp = MyPopupMenu;
            spp.UpdateUI();
            if (command == AppCommandTypes.Paste)
            {
                isEnabled = spp.pasteToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.StartTestRun)
            {
                isEnabled = spp.startNewTestRunToolStripMenuItem.Enabled;
                return UICommandResultInformation.WasProcessed;
            }

            return base.CheckCommandEnabled(ref isEnabled, command, args);
        }

        public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
        {
            if (command == AppCommandTypes.Paste)
            {
                MyPopupMenu.pasteToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.StartTestRun)
            {
                MyPopupMenu.startNewTestRunToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            return base.ExecuteCommand(command, args);
        }

        protected override void DoUpdateNodeStateImage(object threadPoolManager, DevExpress.XtraTreeList.Nodes.TreeListNode node,
                               AsynchronousMode asynchronous)
        {
            node.StateImageIndex = -1;
        }

        public override void HandleDoubleClick()
        {
            base.HandleDoubleClick();
        }
        public override bool HandleKeyboardShortcut(System.Windows.Forms.Keys keys)
        {
            switch (keys)
            {
                case System.Windows.Forms.Keys.Delete:
                    MyPopupMenu.DeleteItem(true);
                    break;
                default:
                    return false;
            }
            return true;
        }

        protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
        {
            switch (childNodesMode)
            {
                case PopulateChildNodesMode.RealChildren:
                    foreach (var ptu in Item.TemplateRootPlannedTestUnits)
                    {
                        var ptuth = new PlannedTestUnitTreeItemHolder(Context){Item = ptu};
                        ptuth.AddToParentNode(ConnectedNode);
                    }
                    break;
                case PopulateChildNodesMode.DynamicChildOnly:
                    if (Item.HasTemplateRootPlannedTestUnits)
                    {
                        AddDynamicChildDummyNode();
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(childNodesMode));
            }
        }

        internal override void UpdateNodeStateImage(object threadPoolManager,
                                                     AsynchronousMode asynchronous)
        {
        }
    }
}
