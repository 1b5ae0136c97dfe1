/*
 * Holds the settings for a search across all objects: the search text, its scope, an optional
 * review state and the case and whole-word flags. HierarchyIDs is built on first read from the
 * scope. Only the SelectedTreeNode scope passes the selected tree object to
 * HierarchyHelper.RecalculateMyHierarchyIDs; every other scope passes null.
 */
using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
using SybeNix.Runtime.Code.BusinessLogic.Reviews;

namespace SybeNix.Main.Search.ForAll
{
    class SearchForAllInfo
    {
        private string _hierarchyIDs;

        public string SearchFor { get; set; }

        public SearchForAllInWhat SearchIn { get; set; }

        public ReviewItemState? ReviewState { get; set; }

        public bool SearchCaseSensitive { get; set; }
        public bool SearchWholeWords { get; set; }

        public IHierarchy CurrentlySelectedObjectInTree
        {
            private get;
            set;
        }

        public string HierarchyIDs
        {
            get
            {
                // The result is cached on first read, so set SearchIn and
                // CurrentlySelectedObjectInTree before reading it. A null result is not cached and
                // is recalculated on the next read.
                return _hierarchyIDs ?? (_hierarchyIDs = HierarchyHelper.RecalculateMyHierarchyIDs(getRealObj()));
            }
        }

        IHierarchy getRealObj()
        {
            switch (SearchIn)
            {
                case SearchForAllInWhat.RequirementsTree:
                case SearchForAllInWhat.AllTestCasesTree:
                    return null;
                case SearchForAllInWhat.SelectedTreeNode:
                    return CurrentlySelectedObjectInTree;
                case SearchForAllInWhat.EntireTree:
                    return null;
            }

            return null;
        }
    }
}
