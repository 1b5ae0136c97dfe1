/*
 * Tree holder for the workbook root node, which shows the personal workbook dashboard. Its text is
 * the node name from the project settings, or a resource string when that is empty, followed by
 * the current user's count of items to review. Selecting the node sends the RefreshReviewDisplay
 * command through the routing engine. When that command reaches this holder, it refreshes the node
 * so the count stays current. The Delete key goes to the popup menu's delete action.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using ZetaAsync;
using SybeNix.DynamicScripting.Code.TemplateScripting;
using SybeNix.Main.AppHost;
using SybeNix.Main.CommandRouting;
using SybeNix.Main.Main.LeftTree.TreeImages;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus;
using SybeNix.Main.Main.LeftTree.TreeItemPopupMenus.Workbook;
using SybeNix.Main.Helper.ExtendedTree;
using SybeNix.Main.Helper.Progress;
using Ralvenor.VoyagerLibrary.WinForms.Common;
using SybeNix.RuntimeWindowsMain.Code.UI;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids;
using SybeNix.Main.Main.RightArea.Dashboard.Instances;
using SybeNix.Main.Main.RightArea;
using SybeNix.Main.Properties;
using SybeNix.Runtime.Code.BusinessObjects.Base;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Workbook
{
	/// <summary>
	/// Holder for the Workbook item in the TreeList.
	/// </summary>
   public class WorkbookTreeItemHolder : TreeItemHolderRootBase
   {
      public WorkbookTreeItemHolder( TreeItemHolderContext context ) : base( context )
	   {
	   }

      public override string HtmlSummaryTemplateRelativeFilePath
      {
         get { return @"workbook\main-summary.html"; }
      }

      /// <summary>
      /// see <see cref="DBObjectBase"/>
      /// </summary>
      public override Guid UniqueID
      {
         // A constant, so every workbook holder reports the same ID.
         get { return new Guid( "C26F56D6-132B-4079-9C2D-EE65767F71C2" ); }
      }

      public WorkbookTreePopupMenu MyPopupMenu
      {
         // Safe cast only because PopupMenu below always builds a WorkbookTreePopupMenu.
         get { return ( WorkbookTreePopupMenu )this.PopupMenu; }
      }

      public override TreeItemHolderBasePopupMenu PopupMenu
      {
         // The factory lambda builds the menu with the context's bar manager and this holder.
         get { return this.CheckGetPopupMenu( () => new WorkbookTreePopupMenu( this.Context.BarManager, this ) ); }
      }

      public override TreeSelectionType NodeType
      {
         get { return TreeSelectionType.Workbook; }
      }

      public override int ImageIndex
      {
         get { return TreeImageResourceHelper.MapImageKeyToImageIndex( "workbook" ); }
      }

      public override bool AllowDoubleClick
      {
         get { return ( false ); }  // Because a double click is used for expanding the node!
      }

      public override DashboardUsage DashboardUsage
      {
         get
         {
            return ( DashboardUsage.Dashboard );
         }
      }

      public override bool HasDashboard
      {
         get { return ( true ); }
      }

      /// <summary>
      /// The workbook holder adds no child nodes of its own here.
      /// </summary>
      protected override void DoPopulateOrRefreshChildNodes( PopulateChildNodesMode childNodesMode )
      {
      }

      /// <summary>
      /// Returns the title of the node
      /// </summary>
      public override string Text
      {
         get
         {
            Runtime.Code.BusinessLogic.Projects.Project project = MainHost.Current.CurrentProject;
            string nodeNameFromOptions = project.Settings.WorkbookNodeName;
            string name = string.IsNullOrEmpty( nodeNameFromOptions ) ? Properties.Resources.SR_WorkbookTreeItemHolder_Text : nodeNameFromOptions;
            int cntReviews = project.ReviewManager.CountItemsToReviewForUser( project.Settings.CurrentUser, null );
            // A count below one leaves the plain name; a name of "Workbook" with 3 items to review
            // becomes "Workbook (3)".
            if ( cntReviews < 1 ) return name;
            return string.Format( "{0} ({1})", name, cntReviews );
         }
      }

      public override void FillAndConfigureDashboard( DashboardFillInformation information )
      {
         // Uses Text, so the dashboard title also carries the review count.
         information.Title = this.Text;
         information.DashboardControlType = typeof( PersonalWorkbookControl );
      }

      public override UICommandResultInformation ExecuteCommand( UICommand command, UICommandEventArgs args )
      {
         if ( command == AppCommandTypes.RefreshReviewDisplay )
         {
            // Cancels any running refresh task of this node and starts a new one, so the text is
            // rebuilt with the current count.
            this.UpdateToNode( AsynchronousMode.CancelAndStartTask );
            // ContinueRouting lets other command targets handle the same refresh as well.
            return UICommandResultInformation.ContinueRouting;
         }
         return base.ExecuteCommand( command, args );
      }

      public override void NotifySelected()
      {
         // The review display is refreshed first, and then the base selection handling runs.
         UICommandRoutingEngine.Current.ExecuteCommand( AppCommandTypes.RefreshReviewDisplay, IterateKind.Linear );
         base.NotifySelected();
      }

      public override bool HandleKeyboardShortcut( Keys keys )
      {
         if ( keys == Keys.Delete )
         {
            // Passes true to the menu's delete action; the key counts as handled.
            this.MyPopupMenu.DeleteItem( true );
         }
         else
         {
            // Any other key returns false, so it is left for other handlers.
            return false;
         }
         return true;
      }
   }
}
