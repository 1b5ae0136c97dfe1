/*
 * Adds the tree's root nodes for the current project and its current user. The order of roots
 * comes from TreeItemHolderRootBase.CompareTypes. Each known type is added only if the permission
 * controller allows that user to see it. Each root is added straight to the tree control given to
 * the constructor, and all roots share the caller's context.
 */
using System;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Main.AppHost;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Requirements;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestPlansAndRuns;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.Workbook;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.UserManagement;

namespace SybeNix.Main.Main.LeftTree
{
	using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

	/// <summary>
	/// Buduje korzeń drzewa (workbook, plany, unity, wymagania) dla bieżącego projektu i użytkownika.
	/// </summary>
	internal sealed class TreeRootPopulator
	{
		/// <summary>
		/// The tree control that receives every root node created here.
		/// </summary>
		private readonly CoreMainTreeControlNew _treeControl;

		public TreeRootPopulator(CoreMainTreeControlNew treeControl)
		{
			_treeControl = treeControl;
		}

		public void PopulateRoot(TreeItemHolderContext context)
		{
			Project project = MainHost.Current.CurrentProject;
			User currentUser = project.Settings.CurrentUser;
			// The controller is built from this project and user, so each visibility check below
			// applies to that pair.
			RootNodeTreeController rootNodeTreeController = new RootNodeTreeController(project, currentUser);

			// Roots are added in the order of CompareTypes. A type in that list that matches none
			// of the four branches adds nothing.
			foreach (Type rootType in TreeItemHolderRootBase.CompareTypes)
			{
				if (rootType == typeof (WorkbookTreeItemHolder))
				{
					// If the user may not view the workbook, that root is left out and the loop
					// goes on to the next type.
					if (rootNodeTreeController.CanViewWorkbook())
					{
						WorkbookTreeItemHolder workbookRoot = new WorkbookTreeItemHolder(context);
						workbookRoot.AddToTreeViewAsRoot(_treeControl);
					}
				}
				else if (rootType == typeof (TestPlanRootTreeItemHolder))
				{
					if (rootNodeTreeController.CanViewTestPlanRoot())
					{
						TestPlanRootTreeItemHolder testPlanRoot = new TestPlanRootTreeItemHolder(context);
						testPlanRoot.AddToTreeViewAsRoot(_treeControl);
					}
				}
				else if (rootType == typeof (TestUnitRootTreeItemHolder))
				{
					if (rootNodeTreeController.CanViewTestUnitRoot())
					{
						// The test unit root is created only when its permission check passes,
						// like the other roots.
						TestUnitRootTreeItemHolder testUnitRoot = new TestUnitRootTreeItemHolder(context);
						testUnitRoot.AddToTreeViewAsRoot(_treeControl);
					}
				}
				else if (rootType == typeof (ReqRootTreeItemHolder))
				{
					if (rootNodeTreeController.CanViewReqRoot())
					{
						ReqRootTreeItemHolder reqRootTreeItemHolder = new ReqRootTreeItemHolder(context);
						// The requirements root goes in last among these four only if CompareTypes
						// lists it last.
						reqRootTreeItemHolder.AddToTreeViewAsRoot(_treeControl);
					}
				}
			}
		}
	}
}
