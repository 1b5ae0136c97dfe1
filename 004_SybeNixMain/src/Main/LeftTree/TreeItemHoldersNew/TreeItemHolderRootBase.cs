/*
 * Base class for the top-level nodes of the left tree. It takes the double-click setting from the
 * current user's project settings and orders root holders by their position in CompareTypes. Each
 * new root holder type has to be added to that list to get a defined position.
 */
using System;
using System.Collections.Generic;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Requirements;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Workbook;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew
{
   // ReSharper disable once InconsistentNaming
   public abstract class TreeItemHolderRootBase : TreeItemHolderBase, IComparable
   {
      protected TreeItemHolderRootBase( TreeItemHolderContext context ) : base( context )
      {
      }

      public override bool AllowDoubleClick
      {
         // Inverted, so double-click actions are allowed only when the user has not turned on
         // intelligent double-click for nodes.
         get { return ( !SybeNix.Main.AppHost.MainHost.Current.CurrentProject.Settings.CurrentUser.ProjectSettings.UseIntelligentDoubleClickOnNodes ); }
      }

      internal static readonly List<Type> CompareTypes = new List<Type>()
      {
         typeof ( WorkbookTreeItemHolder ),
         typeof ( TestPlanRootTreeItemHolder ),
         typeof ( TestUnitRootTreeItemHolder ),
         typeof ( ReqRootTreeItemHolder )
         // Create a new root TreeItemHolderNew => put it in this list
      };

      int IComparable.CompareTo( object obj )
      {
         int thisIndex = CompareTypes.IndexOf( this.GetType() );
         int refIndex = CompareTypes.IndexOf( obj.GetType() );
         // The result is the difference of the two list positions: a workbook (0) against a
         // requirements root (3) gives -3, so the workbook sorts first. A type missing from the
         // list gets -1 and sorts before all listed types.
         return thisIndex - refIndex;
      }
   }
}
