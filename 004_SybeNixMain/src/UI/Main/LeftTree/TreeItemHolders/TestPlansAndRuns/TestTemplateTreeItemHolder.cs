using System;
using DevExpress.XtraTreeList.Nodes;
using SybeNix.Main.Code.AppHost;
using SybeNix.Main.Code.CommandRouting;
using SybeNix.Main.Properties;
using SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips;
using SybeNix.Main.UI.Main.LeftTree.TreeItemContextMenuStrips.TestPlansAndRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.RuntimeWindowsMain.Code.UI;
using ZetaAsync;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemHolders.TestPlansAndRuns
{
	public class TestTemplateTreeItemHolder : TreeItemHolderBase
	{
		public TestTemplateTreeItemHolder(TreeItemHolderContext context) :
			base(context)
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

		#region Commands

		/// <summary>
		/// UpdateUI runs before Enabled is read, so the answer uses current state. Commands other
		/// than these two go to the base class.
		/// </summary>
		public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args)
		{
			var mycontextMenuStrip = MyContextMenuStrip;
			mycontextMenuStrip.UpdateUI();

			if (command == AppCommandTypes.Paste)
			{
				isEnabled = mycontextMenuStrip.pasteToolStripMenuItem.Enabled;
				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.StartTestRun)
			{
				isEnabled = mycontextMenuStrip.startNewTestRunToolStripMenuItem.Enabled;
				return UICommandResultInformation.WasProcessed;
			}

			return base.CheckCommandEnabled(ref isEnabled, command, args);
		}

		/// <summary>
		/// PerformClick reuses the menu item's click handler, so the command and the menu run the
		/// same code.
		/// </summary>
		public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
		{
			if (command == AppCommandTypes.Paste)
			{
				MyContextMenuStrip.pasteToolStripMenuItem.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}

			if (command == AppCommandTypes.StartTestRun)
			{
				MyContextMenuStrip.startNewTestRunToolStripMenuItem.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}

			return base.ExecuteCommand(command, args);
		}

		#endregion

		/// <summary>
		/// The cast holds because ContextMenuStrip always creates a
		/// TestTemplateTreeContextMenuStrip for this holder.
		/// </summary>
		public TestTemplateTreeContextMenuStrip MyContextMenuStrip
		{
			get { return (TestTemplateTreeContextMenuStrip)ContextMenuStrip; }
		}

		public override TreeItemHolderBaseContextMenuStrip ContextMenuStrip
		{
			get
			{
				return CheckGetContextMenuStrip(
					new CreateContextMenuStrip(delegate
							{
								return new TestTemplateTreeContextMenuStrip(this);
							}));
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
			get { return Resources.SR_TestTemplateTreeItemHolder_Text_Template; }
		}

		/// <summary>
		/// A state image index of -1 leaves the node without a state image.
		/// </summary>
		protected override void DoUpdateNodeStateImage(object threadPoolManager, TreeListNode node, AsynchronousMode asynchronous)
		{
			node.StateImageIndex = -1;
		}

		/// <summary>
		/// The as-cast yields null when the item is not a TestPlan. Members that dereference Item,
		/// such as AllowDoubleClick, would then throw.
		/// </summary>
		public new TestPlan Item
		{
			get { return base.Item as TestPlan; }
			set { base.Item = value; }
		}

		protected override bool UseTreeMapLocator
		{
			get { return false; }
		}

		public override void HandleDoubleClick()
		{
			base.HandleDoubleClick();

			if (Context.AllowContextMenuStrips)
			{
				bool useDoubleClick = AllowDoubleClick;
			}
		}

		/// <summary>
		/// Plain double-click is allowed only when the current user has not turned on intelligent
		/// double-click for nodes.
		/// </summary>
		public override bool AllowDoubleClick
		{
			get
			{
				var user = Item.Project.Settings.CurrentUser;

				if (user.ProjectSettings.UseIntelligentDoubleClickOnNodes)
				{
					return false;
				}
				return true;
			}
		}

		#region TreeHandling

		/// <summary>
		/// RealChildren appends one PlannedTestUnitTreeItemHolder per template root unit under
		/// ConnectedNode. DynamicChildOnly adds only a placeholder node, and only when template
		/// root units exist, so the node can be expanded before its children are loaded. Any other
		/// mode throws.
		/// </summary>
		protected override void DoPopulateOrRefreshChildNodes(
			PopulateChildNodesMode childNodesMode)
		{
			switch (childNodesMode)
			{
				case PopulateChildNodesMode.RealChildren:
					foreach (PlannedTestUnit planned in Item.TemplateRootPlannedTestUnits)
					{
						var childNode = new PlannedTestUnitTreeItemHolder(Context) { Item = planned };
						childNode.AddToParentNode(ConnectedNode);
					}
					break;
				case PopulateChildNodesMode.DynamicChildOnly:
					if (Item.HasTemplateRootPlannedTestUnits)
					{
						AddDynamicChildDummyNode();
					}
					break;
				default:
					throw new ArgumentOutOfRangeException("childNodesMode");
			}
		}

		internal override void UpdateNodeStateImage(object threadPoolManager,
			ZetaAsync.AsynchronousMode asynchronous)
		{
		}

		#endregion

	}
}
