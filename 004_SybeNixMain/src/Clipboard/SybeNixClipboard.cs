/*
 * Wraps the generic clipboard helpers of the base class with typed overloads for the explorers'
 * business objects. Putting an item records its ID and type name together with a cut-or-copy flag.
 * Getting asks the base class whether an entry of the matching type is present, reads its positive
 * IDs, and turns them back into objects through the managers of MainHost.Current.CurrentProject.
 * Collection overloads resolve every stored ID, while single-object overloads resolve only the
 * first. The flag is only reported back to the caller, and nothing here moves or deletes items on
 * a cut.
 */
using System.Collections.Generic;
using SybeNix.Main.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Permissions;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

namespace SybeNix.Main.Clipboard
{
    /// <summary>
    ///     Handles clipboard content and the cut-and-paste operation in SybeNix explorers.
    /// </summary>
    public sealed class SybeNixClipboard : SybeNixClipboardBase
    {
        #region put on clipboard

        /// <summary>
        /// Each single-item overload fixes the generic argument to its own class. The stored type
        /// name is therefore exactly the one the matching GetFromClipboard overload looks for, and
        /// a subclass instance is still recorded under that class name.
        /// </summary>
        public static void PutOnClipboard(TestUnit item, bool isCopy)
        {
            PutOnClipboard<TestUnit>(item, isCopy);
        }

        public static void PutOnClipboard(TestCase item, bool isCopy)
        {
            PutOnClipboard<TestCase>(item, isCopy);
        }

        public static void PutOnClipboard(PlannedTestUnit item, bool isCopy)
        {
            PutOnClipboard<PlannedTestUnit>(item, isCopy);
        }

        public static void PutOnClipboard(PlannedTestCase item, bool isCopy)
        {
            PutOnClipboard<PlannedTestCase>(item, isCopy);
        }

        public static void PutOnClipboard(ObjectPermission item, bool isCopy)
        {
            PutOnClipboard<ObjectPermission>(item, isCopy);
        }

        /// <summary>
        /// Passes the collection with ObjectPermission as the element type. The recorded type names
        /// come from the collection itself rather than from T.
        /// </summary>
        public static void PutOnClipboard(ObjectPermissionCollection item, bool isCopy)
        {
            PutOnClipboard<ObjectPermission>(item, isCopy);
        }

        #endregion

        #region get from clipboard

        /// <summary>
        /// Returns false and a null collection when no TestUnit entry is on the clipboard.
        /// Otherwise the flag comes from the stored content, and the collection holds whatever the
        /// manager returns for the listed IDs.
        /// </summary>
        public static bool GetFromClipboard(out TestUnitCollection item, out bool isCopy)
        {
            List<int> itemIDs;
            
            // The base call answers true whenever an entry of this type is present, even if its
            // text cannot be parsed. In that case itemIDs is empty and the manager is asked for an
            // empty array.
            if (GetFromClipboard<TestUnit>(out itemIDs, out isCopy))
            {
                item = MainHost.Current.CurrentProject.TestUnitManager.GetTestUnitsByIDs(itemIDs.ToArray());

                return true;
            }
            
            item = null;
            
            return false;
        }

        /// <summary>
        /// Requirement folders, documents and chapters each match only their own element type name,
        /// so a clipboard holding folders is not reported to the document or chapter getter.
        /// </summary>
        public static bool GetFromClipboard(out ReqFolderCollection item, out bool isCopy)
        {
            List<int> itemIDs;
            if (GetFromClipboard<ReqFolder>(out itemIDs, out isCopy))
            {
                item = MainHost.Current.CurrentProject.RequirementsManager.GetReqFoldersByIDs(itemIDs.ToArray());

                return true;
            }

            item = null;

            return false;
        }

        public static bool GetFromClipboard(out ReqDocumentCollection item, out bool isCopy)
        {
            List<int> itemIDs;
            if (GetFromClipboard<ReqDocument>(out itemIDs, out isCopy))
            {
                item = MainHost.Current.CurrentProject.RequirementsManager.GetReqDocumentsByIDs(itemIDs.ToArray());

                return true;
            }

            item = null;

            return false;
        }

        public static bool GetFromClipboard(out ReqChapterCollection item, out bool isCopy)
        {
            List<int> itemIDs;
            if (GetFromClipboard<ReqChapter>(out itemIDs, out isCopy))
            {
                item = MainHost.Current.CurrentProject.RequirementsManager.GetReqChaptersByIDs(itemIDs.ToArray());

                return true;
            }

            item = null;

            return false;
        }

        /// <summary>
        /// For test runs, plans, containers, planned units, planned cases and single permissions,
        /// only the first stored ID is resolved. With IDs 12,15 on the clipboard, the result is the
        /// object with ID 12.
        /// </summary>
        public static bool GetFromClipboard(out TestRun item, out bool isCopy)
        {
            List<int> itemIDs;
            if (GetFromClipboard<TestRun>(out itemIDs, out isCopy))
            {
                item = MainHost.Current.CurrentProject.TestRunManager.GetTestRunByID(itemIDs[0]);

                return true;
            }

            item = null;

            return false;
        }

        public static bool GetFromClipboard(out TestPlan item, out bool isCopy)
        {
            List<int> itemIDs;
            if (GetFromClipboard<TestPlan>(out itemIDs, out isCopy))
            {
                item = MainHost.Current.CurrentProject.TestPlanManager.GetTestPlanByID(itemIDs[0]);

                return true;
            }

            item = null;

            return false;
        }

        public static bool GetFromClipboard(out TestContainer item, out bool isCopy)
        {
            List<int> itemIDs;
            if (GetFromClipboard<TestContainer>(out itemIDs, out isCopy))
            {
                item = MainHost.Current.CurrentProject.TestContainerManager.GetTestContainerByID(itemIDs[0]);

                return true;
            }

            item = null;

            return false;
        }

        public static bool GetFromClipboard(out TestCaseCollection item, out bool isCopy)
        {
            List<int> itemIDs;
            if (GetFromClipboard<TestCase>(out itemIDs, out isCopy))
            {
                item = MainHost.Current.CurrentProject.TestCaseManager.GetTestCasesByIDs(itemIDs.ToArray());

                return true;
            }

            item = null;

            return false;
        }

        /// <summary>
        /// Planned test units and planned test cases are both looked up through TestRunManager.
        /// </summary>
        public static bool GetFromClipboard(out PlannedTestUnit item, out bool isCopy)
        {
            List<int> itemIDs;
            if (GetFromClipboard<PlannedTestUnit>(out itemIDs, out isCopy))
            {
                item = MainHost.Current.CurrentProject.TestRunManager.GetPlannedTestUnitByID(itemIDs[0]);

                return true;
            }

            item = null;

            return false;
        }

        public static bool GetFromClipboard(out PlannedTestCase item, out bool isCopy)
        {
            List<int> itemIDs;
            if (GetFromClipboard<PlannedTestCase>(out itemIDs, out isCopy))
            {
                item = MainHost.Current.CurrentProject.TestRunManager.GetPlannedTestCaseByID(itemIDs[0]);

                return true;
            }

            item = null;

            return false;
        }

        public static bool GetFromClipboard(out ObjectPermission item, out bool isCopy)
        {
            List<int> itemIDs;
            if (GetFromClipboard<ObjectPermission>(out itemIDs, out isCopy))
            {
                item = MainHost.Current.CurrentProject.ObjectPermissionManager.GetObjectPermissionByID(itemIDs[0]);
                
                return true;
            }
            
            item = null;
            
            return false;
        }

        /// <summary>
        /// Reads the same ObjectPermission entry as the single overload above, but hands the whole
        /// ID list to the manager rather than an array or just the first ID.
        /// </summary>
        public static bool GetFromClipboard(out ObjectPermissionCollection item, out bool isCopy)
        {
            List<int> itemIDs;
            if (GetFromClipboard<ObjectPermission>(out itemIDs, out isCopy))
            {
                item = MainHost.Current.CurrentProject.ObjectPermissionManager.GetObjectPermissionsByID(itemIDs);
                
                return true;
            }

            item = null;
            
            return false;
        }

        #endregion
    }
}
