/*
 * Holds the settings and popup-menu hook that tree item holders share. The constructor stores the
 * bar manager and switches on popup menus, double-click and every Display option, while the
 * additional columns stay off. Holders call NotifyNeedPopupMenu, which goes through the virtual
 * OnNeedPopupMenu to raise NeedPopupMenu. When nothing subscribes to the event, the call does
 * nothing.
 */
using System;
using DevExpress.XtraBars;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew
{
   public class TreeItemHolderContext
	{
      public TreeItemHolderContext( BarManager barManager )
      {
         this.BarManager = barManager;

         this.AllowPopupMenus = true;
         this.AllowDoubleClick = true;
         this.DisplayTestCases = true;
         this.DisplayTestContainerChildren = true;
         this.DisplayTestPlanChildren = true;
         this.DisplayTestCaseVariants = true;
         this.DisplayReqChapters = true;
         this.ShowAdditionalColumns = false;
      }

      public event EventHandler<NeedPopupMenuEventArgs> NeedPopupMenu;


      /// <summary>
      /// Set only by the constructor; holders use it to build their popup menus.
      /// </summary>
      public BarManager BarManager { get; }

      public bool AllowPopupMenus { get; set; }

      public bool AllowDoubleClick { get; set; }

      public object Tag { get; set; }

      public bool DisplayTestCases { get; set; }
      public bool DisplayTestCaseVariants { get; set; }
      public bool DisplayTestPlanChildren { get; set; }
      public bool DisplayTestContainerChildren { get; set; }
      public bool DisplayReqChapters { get; set; }

	   public bool ShowAdditionalColumns { get; set; }

      internal void NotifyNeedPopupMenu(NeedPopupMenuEventArgs e)
      {
         this.OnNeedPopupMenu( e );
      }

      /// <summary>
      /// Subclasses can override this to react before or instead of raising the event.
      /// </summary>
      protected virtual void OnNeedPopupMenu(NeedPopupMenuEventArgs e)
      {
         NeedPopupMenu?.Invoke( this, e );
      }
	}
}
