/*
 * Shows a test plan's template as a fixed-label node in the left tree, whose children are the
 * plan's template root planned test units. The Paste and StartTestRun commands go through the
 * popup menu. Their enabled state is read from the menu after UpdateUI, and they run by clicking
 * the menu items. The node keeps no state image: the node's image index is set to none and the
 * state image update is overridden to do nothing. Tree-map locating is also switched off for this
 * node.
 */
using System;
using ZetaAsync;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Main.Code.CommandRouting;
using SybeNix.Main.Properties;
using DevExpress.XtraBars;
using SybeNix.Main.UI.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.UI.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns
{
	/// <summary>
	/// Item holder for a test template
	/// </summary>
	public class TestTemplateTreeItemHolder : TreeItemHolderBase
	{
		public TestTemplateTreeItemHolder(TreeItemHolderContext context) : base(context)
		{
		}

		public override string HtmlSummaryTemplateRelativeFilePath
		{
			get { return @"testtemplate\main-summary.html"; }
		}

		public override string HtmlDetailsTemplateRelativeFilePath
		{
			get { return null; }
		}

		public TestTemplateTreePopupMenu MyPopupMenu
		{
			get
			{
				return (TestTemplateTreePopupMenu)PopupMenu;
			}
		}

		public override TreeItemHolderBasePopupMenu PopupMenu
		{
			get
			{
				return CheckGetPopupMenu(new CreatePopupMenu(() => new TestTemplateTreePopupMenu(Context.BarManager, this)));
			}
		}

		public override TreeSelectionType NodeType
		{
			get { return TreeSelectionType.TestTemplate; }
		}

		public override int ImageIndex
		{
			get { return MapImageKeyToImageIndex("testtemplate"); }
		}

		public override string Text
		{
			get
			{
				// The label is a fixed resource string rather than anything taken from the plan,
				// so every template node shows the same text.
				return Resources.SR_TestTemplateTreeItemHolder_Text_Template;
			}
		}

		public TestPlan Item
		{
			// The held item is the owning TestPlan itself, and the template's units are read from
			// its template properties.
			get { return base.Item as TestPlan; }
			set { base.Item = value; }
		}

		protected override bool UseTreeMapLocator
		{
			get
			{
				// Returning false keeps the base class's tree map locator from being used for this
				// node.
				return false;
			}
		}

		public override bool AllowDoubleClick
		{
			get
			{
				if (Item.Project.Settings.CurrentUser.ProjectSettings.UseIntelligentDoubleClickOnNodes)
					return false;

				return true;
			}		
		}

		public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args)
		{
			TestTemplateTreePopupMenu menu = MyPopupMenu;
			// UpdateUI runs before Enabled is read. Unlike the test run node, neither command here
			// also requires Context.AllowPopupMenus. Any other command goes to the base class.
			menu.UpdateUI();

			if (command == AppCommandTypes.Paste)
			{
				isEnabled = menu.pasteToolStripMenuItem.Enabled;
				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.StartTestRun)
			{
				isEnabled = menu.startNewTestRunToolStripMenuItem.Enabled;
				return UICommandResultInformation.WasProcessed;
			}

			return base.CheckCommandEnabled(ref isEnabled, command, args);
		}

		public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
		{
			// Each handled command runs the same click handler as its menu item, and enablement is
			// not checked again here.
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

		protected override void DoUpdateNodeStateImage(object threadPoolManager, TreeListNode node, AsynchronousMode asynchronous)
		{
			// An index of -1 leaves the DevExpress node without a state image, whatever the plan
			// contains.
			node.StateImageIndex = -1;
		}

		public override void HandleDoubleClick()
		{
			base.HandleDoubleClick();

			if (Context.AllowPopupMenus)
			{
				if (AllowDoubleClick)
				{
					return;
				}
			}
		}

		protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
		{
			// This follows the same pattern as test runs, but it reads the plan's template root
			// units and no user setting limits it. RealChildren creates one holder per unit, and
			// DynamicChildOnly adds a dummy node only when template root units exist.
			PlannedTestUnitCollection root = Item.TemplateRootPlannedTestUnits;
			switch (childNodesMode)
			{
				case PopulateChildNodesMode.RealChildren:
					foreach (PlannedTestUnit unit in root)
					{
						var newHolder = new PlannedTestUnitTreeItemHolder(Context);
						newHolder.Item = unit;
						newHolder.AddToParentNode(ConnectedNode);
					}
					break;
				case PopulateChildNodesMode.DynamicChildOnly:
					if (Item.HasTemplateRootPlannedTestUnits)
						AddDynamicChildDummyNode();
					break;
				default:
					throw new ArgumentOutOfRangeException("childNodesMode");
			}
		}

		internal override void UpdateNodeStateImage(object threadPoolManager, AsynchronousMode asynchronous)
		{
			/* do nothing */
		}
	}
}
