/*
 * Holds per-tree options for tree item holders: the bar manager for menus, plus flags for popup
 * menus, double-click and which test items are shown, all on by default. It also raises an event
 * when a popup menu is needed.
 */
using System;
using DevExpress.XtraBars;
using System.Windows.Forms;
using SybeNix.DynamicScripting.Code.TemplateScripting;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.UI.Main.LeftTree.TreeItemHoldersNew
{
	public class TreeItemHolderContext
	{
		public TreeItemHolderContext(BarManager barManager)
		{
			BarManager = barManager;
			AllowPopupMenus = true;
			AllowDoubleClick = true;
			DisplayTestCases = true;
			DisplayTestContainerChildren = true;
			DisplayTestPlanChildren = true;
			DisplayTestCaseVariants = true;
		}

		public BarManager BarManager { get; private set; }
		public bool AllowPopupMenus { get; set; }
		public bool AllowDoubleClick { get; set; }
		public object Tag { get; set; }

		public bool DisplayTestCases { get; set; }
		public bool DisplayTestCaseVariants { get; set; }
		public bool DisplayTestPlanChildren { get; set; }
		public bool DisplayTestContainerChildren { get; set; }

		public event EventHandler<NeedPopupMenuEventArgs> NeedPopupMenu;
		/// <summary>
		/// Internal code raises the event through here; subclasses can override OnNeedPopupMenu.
		/// </summary>
		internal void NotifyNeedPopupMenu(NeedPopupMenuEventArgs e)
		{
			OnNeedPopupMenu(e);
		}
		protected virtual void OnNeedPopupMenu(NeedPopupMenuEventArgs e)
		{
			// Does nothing when no handler is attached.
			if (NeedPopupMenu != null) NeedPopupMenu(this, e);
		}
	}
}
