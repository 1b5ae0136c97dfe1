/*
 * Presents a PlannedTestCaseVariant as a node in the left tree. Almost every hierarchy and
 * order-position member forwards to the wrapped Item through an interface cast, so the node
 * behaves like its business object in drag, order and heading logic. When the variant's planned
 * test case is in a template context, the state image is cleared and is kept out of the parent's
 * cumulated state. The ContinueTestRun and Properties commands, double-click and the Delete key
 * are all routed through the items of the popup menu. The popup menu is built by a factory that
 * PopupMenu hands to CheckGetPopupMenu.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;

using ZetaAsync;

using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;

using SybeNix.RuntimeWindowsMain.Code.UI;

using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.TestPlansAndRuns;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;

using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns
{
	using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

	/// <summary>
	/// Every forwarding member depends on Item being non-null. Item uses an "as" cast, so a base
	/// item of another type makes these members throw NullReferenceException.
	/// </summary>
	public class PlannedTestCaseVariantTreeItemHolder : TreeItemHolderBase, IOrderPositionExtended
	{
		public PlannedTestCaseVariantTreeItemHolder(TreeItemHolderContext context)
			: base(context)
		{
		}

        /// <summary>
        /// The hard cast succeeds because the PopupMenu override below only ever builds a
        /// PlannedTestCaseVariantTreePopupMenu.
        /// </summary>
        public PlannedTestCaseVariantTreePopupMenu MyPopupMenu
        {
            get
            {
                return (PlannedTestCaseVariantTreePopupMenu)this.PopupMenu;
            }
        }

        public override TreeItemHolderBasePopupMenu PopupMenu
        {
            get
            {
                // The lambda passes this holder to the menu, so the menu's actions work on this
                // variant.
                return CheckGetPopupMenu(() =>
                {
                    return new PlannedTestCaseVariantTreePopupMenu(Context.BarManager, this);
                });
            }
        }

		public override bool AllowDoubleClick
		{
			get
			{
				// Returns true only while the current user's intelligent double-click setting is
				// off. HandleDoubleClick opens the edit action only in that case.
				return !MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseIntelligentDoubleClickOnNodes;
			}
		}

		/// <summary>
		/// The "as" cast yields null rather than throwing when the base item is some other type.
		/// </summary>
		public new PlannedTestCaseVariant Item
		{
			get
			{
				return base.Item as PlannedTestCaseVariant;
			}
			set
			{
				base.Item = value;
			}
		}

		public override string HtmlSummaryTemplateRelativeFilePath
		{
			get
			{
				return "plannedtestcasevariant\\main-summary.html";
			}
		}

		public override TreeSelectionType NodeType { get { return TreeSelectionType.PlannedTestCaseVariant; } }

		public override int ImageIndex { get { return TreeImageResourceHelper.MapImageKeyToImageIndex("variant"); } }

		#region Handle interfaces

		#region IHierarchy

		int IHierarchy.HierarchyItemID
		{
			get
			{
				return ((IHierarchy)Item).HierarchyItemID;
			}
		}

		string IHierarchy.HierarchyItemTypeName
		{
			get
			{
				return ((IHierarchy)Item).HierarchyItemTypeName;
			}
		}

		IHierarchy IHierarchy.ParentHierarchyItem
		{
			get
			{
				return ((IHierarchy)Item).ParentHierarchyItem;
			}
		}

		IHierarchy[] IHierarchy.ChildHierarchyItems
		{
			get
			{
				return ((IHierarchy)Item).ChildHierarchyItems;
			}
		}
		
		string IHierarchy.ParentHierarchyIDs
		{
			get
			{
				return ((IHierarchy)Item).ParentHierarchyIDs;
			}
		}

		int IHierarchy.ParentHierarchyItemID
		{
			get
			{
				return ((IHierarchy)Item).ParentHierarchyItemID;
			}
		}

		/// <summary>
		/// Returns true regardless of the wrapped item, so variants always take part in result
		/// cumulation.
		/// </summary>
		bool IHierarchy.DoParticipateInResultCumulation
		{
			get
			{
				return true;
			}
		}

		void IHierarchy.RecalculateParentHierarchyIDs()
		{
			((IHierarchy)Item).RecalculateParentHierarchyIDs();
		}

		void IHierarchy.SetAndStoreNewParent(IHierarchy parent, AsynchronousMode asynchronousMode)
		{
			((IHierarchy)Item).SetAndStoreNewParent(parent, asynchronousMode);
		}

		/// <summary>
		/// Fixed to TestPlan because variants only live under test plans and runs.
		/// </summary>
		HierarchyRootType IHierarchy.RootType { get { return HierarchyRootType.TestPlan; } }

		#endregion

		#region IOrderPosition

		void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation storeInformation)
		{
			((IOrderPosition)Item).StoreOrderPosition(storeInformation);
		}

		int IOrderPosition.OrderPosition
        {
            get
            {
				return ((IOrderPosition)Item).OrderPosition;
            }
            set
            {
				((IOrderPosition)Item).OrderPosition = value;
            }
        }

		#endregion

		#region IOrderPositionExtended

		int IOrderPositionExtended.OrderPositionExtendedItemID
		{
			get
			{
				return ((IOrderPositionExtended)Item).OrderPositionExtendedItemID;
			}
		}

		string IOrderPositionExtended.OrderPositionExtendedItemTypeName
		{
			get
			{
				return ((IOrderPositionExtended)Item).OrderPositionExtendedItemTypeName;
			}
		}

		string IOrderPositionExtended.OrderPositionExtendedItemTableName
		{
			get
			{
				// Unlike its neighbours, this reads TableName from the variant directly instead of
				// going through the interface.
				return Item.TableName;
			}
		}

		Project IOrderPositionExtended.Project
		{
			get
			{
				return Item.Project;
			}
		}

		IOrderPositionExtended IOrderPositionExtended.ParentOrderPositionItem
		{
			get
			{
				return ((IOrderPositionExtended)Item).ParentOrderPositionItem;
			}
		}

		IOrderPositionExtended[] IOrderPositionExtended.ChildOrderPositionItems
		{
			get
			{
				return ((IOrderPositionExtended)Item).ChildOrderPositionItems;
			}
		}

		/// <summary>
		/// Public rather than an explicit implementation, so callers can reach it without casting
		/// to IOrderPositionExtended.
		/// </summary>
		public IOrderPositionExtended[] SiblingOrderPositionItems
		{
			get
			{
				return ((IOrderPositionExtended)Item).SiblingOrderPositionItems;
			}
		}

		string IOrderPositionExtended.ParentHierarchyOrderPositions
		{
			get
			{
				return ((IOrderPositionExtended)Item).ParentHierarchyOrderPositions;
			}
			set
			{
				((IOrderPositionExtended)Item).ParentHierarchyOrderPositions = value;
			}
		}

		string IOrderPositionExtended.FullOwnHierarchyOrderPositions
		{
			get
			{
				return ((IOrderPositionExtended)Item).FullOwnHierarchyOrderPositions;
			}
		}


		string IOrderPositionExtended.HeadingNumber
		{
			get
			{
				return ((IOrderPositionExtended)Item).HeadingNumber;
			}
			set
			{
				((IOrderPositionExtended)Item).HeadingNumber = value;
			}
		}

		int IOrderPositionExtended.SiblingIndex
		{
			get
			{
				return ((IOrderPositionExtended)Item).SiblingIndex;
			}
		}

		void IOrderPositionExtended.RecalculateParentHierarchyOrderPositions(AsynchronousMode asynchronousMode)
		{
			((IOrderPositionExtended)Item).RecalculateParentHierarchyOrderPositions(asynchronousMode);
		}

		void IOrderPositionExtended.RecalculateChildHierarchyOrderPositions(AsynchronousMode asynchronousMode)
		{
			((IOrderPositionExtended)Item).RecalculateChildHierarchyOrderPositions(asynchronousMode);
		}
		
		void IOrderPositionExtended.RecalculateHeadingNumbers(AsynchronousMode asynchronousMode, Action successfullyFinished)
		{
			((IOrderPositionExtended)Item).RecalculateHeadingNumbers(asynchronousMode, successfullyFinished);
		}

		void IOrderPositionExtended.StoreParentHierarchyOrderPositionsAndHeadingNumbers(AsynchronousMode asynchronousMode)
		{
			((IOrderPositionExtended)Item).StoreParentHierarchyOrderPositionsAndHeadingNumbers(asynchronousMode);
		}

		#endregion

		#endregion

		/// <summary>
		/// In a template context, the whole state-image update is skipped, both synchronous and
		/// asynchronous.
		/// </summary>
		internal override void UpdateNodeStateImage(object threadPoolManager, AsynchronousMode asynchronous)
		{
			if (!Item.PlannedTestCase.IsTemplateContext)
			{
				base.UpdateNodeStateImage(threadPoolManager, asynchronous);
			}
		}

		protected override void DoUpdateNodeStateImage(object threadPoolManager, TreeListNode node, AsynchronousMode asynchronous)
		{
			if (Item.PlannedTestCase.IsTemplateContext)
			{
				// An index of -1 shows no state image. The early return stops the base call from
				// setting a result image again.
				node.StateImageIndex = -1;
				return;
			}
			base.DoUpdateNodeStateImage(threadPoolManager, node, asynchronous);
		}

		protected override bool DoesStateImageAffectParentStateImage()
		{
			// Returning false keeps template variants from changing the parent node's cumulated
			// state image.
			if (Item.PlannedTestCase.IsTemplateContext)
			{
				return false;
			}
			return base.DoesStateImageAffectParentStateImage();
		}

		protected override void UpdateToNode(object threadPoolManager, TreeListNode node, AsynchronousMode asynchronous)
		{
			// The base call runs first, and the clearing below then overrides whatever state image
			// index it left. Reversing the order would let the base call restore an image.
			base.UpdateToNode(threadPoolManager, node, asynchronous);
			
			if (Item.PlannedTestCase.IsTemplateContext)
			{
				node.StateImageIndex = -1;
			}
		}

		#region Command Handling

		public override UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandEventArgs args)
		{
			var m = this.MyPopupMenu;
			// Refreshes the menu items' Enabled flags first, so the checks below do not read stale
			// state.
			m.UpdateUI();

			if (command == AppCommandTypes.ContinueTestRun)
			{
				// The command is enabled only if popups are allowed and the menu item is enabled.
				// For example, AllowPopupMenus true with the item disabled gives false.
				isEnabled = Context.AllowPopupMenus && m.continueToolStripMenuItem.Enabled;
				return UICommandResultInformation.WasProcessed;
			}
			else if (command == AppCommandTypes.Properties)
			{
				isEnabled = Context.AllowPopupMenus && m.editPlannedTestCaseToolStripMenuItem.Enabled;
				return UICommandResultInformation.WasProcessed;
			}

			// Any command other than these two is left to the base class.
			return base.CheckCommandEnabled(ref isEnabled, command, args);
		}

		public override UICommandResultInformation ExecuteCommand(UICommand command, UICommandEventArgs args)
		{
			if (command == AppCommandTypes.ContinueTestRun)
			{
				// Clicking the menu item programmatically means the toolbar command runs exactly
				// the same handler as the context menu.
				this.MyPopupMenu.continueToolStripMenuItem.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}
			else if (command == AppCommandTypes.Properties)
			{
				this.MyPopupMenu.editPlannedTestCaseToolStripMenuItem.PerformClick();
				return UICommandResultInformation.WasProcessed;
			}

			return base.ExecuteCommand(command, args);
		}
		#endregion
		#region Handle keyboard shortcuts

		public override void HandleDoubleClick()
		{
			// Base handling runs before the edit action, whichever branch is taken.
			base.HandleDoubleClick();
			if (Context.AllowPopupMenus
				&& AllowDoubleClick)
			{
				this.MyPopupMenu.editPlannedTestCaseToolStripMenuItem.PerformClick();
			}
		}

		public override bool HandleKeyboardShortcut(Keys keys)
		{
			// This is an exact comparison, so a combination such as Shift+Delete does not match
			// and the method returns false.
			if (keys == Keys.Delete)
			{
				MyPopupMenu.DeleteItem(true);
			}
			else
			{
				// Returning false reports the key as unhandled, so other handlers may process it.
				return false;

			}

			return true;
		}

		#endregion

		/// <summary>
		/// Left empty on purpose: variant nodes never populate child nodes.
		/// </summary>
		protected override void DoPopulateOrRefreshChildNodes(PopulateChildNodesMode childNodesMode)
		{
		}
	}
}
