/*
 * Builds and caches the DevExpress ImageCollections used by the main tree and maps string keys to
 * image indexes in them. Each of the two collections is created lazily on the first call to its
 * factory method. Later calls return the same instance. The main icon list can grow at runtime
 * through CheckAddIndividualImageToList. The key lookups read the main list's key order, while the
 * state lookup uses a fixed switch whose numbers follow the order of insertion into the state
 * list. CheckAddIndividualImageToList and MapImageKeyToImageIndex read _mainImageList directly, so
 * GetMainImageList must have run before them.
 */
namespace SybeNix.Main.Main.LeftTree.TreeImages
{
    using DevExpress.Utils;
    using System;
    using System.Drawing;
    using System.Linq;

    /// <summary>
    /// Helferlein für Bildchen in TreeNodes.
    /// </summary>
    internal static class TreeImageResourceHelper
    {

        #region Icon lists

        /// <summary>
        /// Main tree icon list. It is null until GetMainImageList creates it, and grows when
        /// individual images are added later.
        /// </summary>
        private static ImageCollection _mainImageList;
        /// <summary>
        /// Fabrik für die Image-Collection.
        /// </summary>
        /// <returns></returns>
        public static ImageCollection GetMainStateImageList()
        {
            // The state list is filled in a fixed order: failure 0, partially 1, success 2, none
            // 3, empty 4, failure-none 5, partially-none 6, success-none 7.
            // MapStateImageKeyToImageIndex hard-codes these positions, so reordering or inserting
            // here requires changing that switch as well.
            if (_mainStateImageList == null)
            {
                _mainStateImageList = new ImageCollection();

                _mainStateImageList.Images.Add(TreeStateResources.MainState_Failure, "failure");
                _mainStateImageList.Images.Add(TreeStateResources.MainState_Partially, "partially");
                _mainStateImageList.Images.Add(TreeStateResources.MainState_Success, "success");

                _mainStateImageList.Images.Add(TreeStateResources.MainState_None, "none");
                _mainStateImageList.Images.Add(TreeStateResources.MainState_Empty, "empty");
                _mainStateImageList.Images.Add(TreeStateResources.MainState_FailureNone, "failure-none");
                _mainStateImageList.Images.Add(TreeStateResources.MainState_PartiallyNone, "partially-none");
                _mainStateImageList.Images.Add(TreeStateResources.MainState_SuccessNone, "success-none");
            }

            return _mainStateImageList;
        }

        /// <summary>
        /// Fabrik für die Image-Collection.
        /// </summary>
        /// <returns></returns>
        public static ImageCollection GetMainImageList()
        {
            // The 26 built-in icons take indexes 0 to 25 in this order, for example "workbook" 0
            // and "project" 1. Images added by CheckAddIndividualImageToList come after them.
            if (_mainImageList == null)
            {
                _mainImageList = new ImageCollection();

                _mainImageList.Images.Add(TreeImageResources.MainTree_Workbook, "workbook");

                _mainImageList.Images.Add(TreeImageResources.MainTree_Project, "project");

                _mainImageList.Images.Add(TreeImageResources.MainTree_TestPlanRoot, "testplan-root");

                _mainImageList.Images.Add(TreeImageResources.MainTree_TestPlan, "testplan");
                _mainImageList.Images.Add(TreeImageResources.MainTree_TestTemplate, "testtemplate");

                _mainImageList.Images.Add(TreeImageResources.MainTree_TestUnitRoot, "testunit-root");

                _mainImageList.Images.Add(TreeImageResources.MainTree_TestUnit, "testunit");
                _mainImageList.Images.Add(TreeImageResources.MainTree_TestCase, "testcase");
                _mainImageList.Images.Add(TreeImageResources.MainTree_TestCaseWithVariant, "testcase-with-variant");
                _mainImageList.Images.Add(TreeImageResources.MainTree_TestContainer, "testcontainer");
                _mainImageList.Images.Add(TreeImageResources.MainTree_TestContainerInactive, "testcontainer-inactive");
                _mainImageList.Images.Add(TreeImageResources.MainTree_TestContainerArchive, "testcontainer-archive");
                _mainImageList.Images.Add(TreeImageResources.MainTree_TestEnvironment, "testenvironment");

                _mainImageList.Images.Add(TreeImageResources.MainTree_PlannedTestUnit, "plannedtestunit");
                _mainImageList.Images.Add(TreeImageResources.MainTree_PlannedTestCase, "plannedtestcase");
                _mainImageList.Images.Add(TreeImageResources.MainTree_PlannedTestCaseWithVariant, "plannedtestcase-with-variant");

                _mainImageList.Images.Add(TreeImageResources.MainTree_TestRun, "testrun");
                _mainImageList.Images.Add(TreeImageResources.MainTree_TestRunFinished, "testrun-finished");
                _mainImageList.Images.Add(TreeImageResources.MainTree_TestRunRunning, "testrun-running");
                _mainImageList.Images.Add(TreeImageResources.MainTree_TestRunUnstarted, "testrun-unstarted");

                _mainImageList.Images.Add(TreeImageResources.MainTree_Variant, "variant");

                _mainImageList.Images.Add(TreeImageResources.MainTree_TestContainerPackage, "testcontainer-package");

                _mainImageList.Images.Add(TreeImageResources.MainTree_ReqRoot, "req-root");
                _mainImageList.Images.Add(TreeImageResources.MainTree_ReqFolder, "req-folder");
                _mainImageList.Images.Add(TreeImageResources.MainTree_ReqDocument, "req-document");
                _mainImageList.Images.Add(TreeImageResources.MainTree_ReqChapter, "req-chapter");
            }

            return _mainImageList;
        }

        #endregion Icon lists

        #region Helpers

        /// <summary>
        /// Gibt den neuen ImageIndex eines Image-Objekts, das nicht statisch in den Ressourcen liegt/dabei ist, zurück
        /// falls bereits im Cache: Index der im Cache abgelegten Kopie.
        /// </summary>
        /// <param name="imageHashCode">Hashcode für das Image, wie er von außen verwaltet wird.</param>
        /// <param name="imageFunc">Fabrikfunktion, die die gewünschte Zeichnung zur Laufzeit anfordert.</param>
        /// <returns>Verwendbarer Index für den State-Provider des TreeListNodes.</returns>
        public static int CheckAddIndividualImageToList(
            string imageHashCode,
            Func<Image> imageFunc
        )
        {
            // An empty or null hash code is rejected with ArgumentOutOfRangeException rather than
            // ArgumentNullException.
            if (string.IsNullOrEmpty(imageHashCode))
            {
                throw new ArgumentOutOfRangeException("imageHashCode", imageHashCode, "Image hash code cannot be null or empty.");
            }

            if (imageFunc == null)
            {
                throw new ArgumentNullException("imageFunc");
            }

            // imageFunc runs only when the key is not yet in the list. A repeated hash code
            // therefore reuses the earlier copy and does not call the factory again.
            if (!_mainImageList.Images.Keys.Contains(imageHashCode))
            {
                // With only the 26 built-in icons present, the first individual image would get
                // index 26.
                var newIndex = _mainImageList.Images.Add(imageFunc.Invoke(), imageHashCode);

                return newIndex;
            }

            // Returns the position of the cached copy, found through its key.
            return _mainImageList.Images.Keys.IndexOf(imageHashCode);
        }

        /// <summary>
        /// Nutzt die Verknüpfung des alten Systems mit dem Bildindex.
        /// </summary>
        /// <param name="key">Verknüpfungstabelle für mehrjährigen Code und Ausbaupläne.</param>
        /// <returns>Index des Bildchens in den Ressourcen.</returns>
        internal static int MapImageKeyToImageIndex(string key)
        {
            // Nutzt die Key-Mappings der ImageCollection
            return _mainImageList.Images.Keys.IndexOf(key);
        }

        /// <summary>
        /// State icon list. It is null until GetMainStateImageList creates it.
        /// </summary>
        private static ImageCollection _mainStateImageList;
        /// <summary>
        /// Nutzt die Verknüpfung des alten Systems mit dem Bildindex.
        /// </summary>
        /// <param name="key">Verknüpfungstabelle für mehrjährigen Code und Ausbaupläne.</param>
        /// <returns>Index des Bildchens in den Ressourcen.</returns>
        internal static int MapStateImageKeyToImageIndex(string key)
        {
            // A null key is treated as an empty key, so it reaches the "" case and does not fail
            // in ToLowerInvariant.
            if (string.IsNullOrEmpty(key))
            {
                key = string.Empty;
            }

            // The comparison ignores casing, so "Success" and "SUCCESS" both give 2.
            switch (key.ToLowerInvariant())
            {
                // An empty key and "empty" both return -1 instead of index 4, where the "empty"
                // image sits in the state list.
                case "":
                case "empty":
                    return -1;
                case "failure":
                    return 0;
                case "partially":
                    return 1;
                case "success":
                    return 2;

                // Index 4 is skipped: the next case, "failure-none", continues at 5.
                case "none":
                    return 3;

                case "failure-none":
                    return 5;
                case "partially-none":
                    return 6;
                case "success-none":
                    return 7;


                // Any key not listed, such as "unknown", throws instead of returning an index.
                default:
                    throw new ArgumentOutOfRangeException("key");
            }
        }

        #endregion Helpers

    }


}
