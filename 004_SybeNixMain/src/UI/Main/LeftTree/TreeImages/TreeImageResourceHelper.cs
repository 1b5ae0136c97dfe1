/*
 * Builds and caches two DevExpress image collections for the left tree, one of node-type images
 * and one of state images. Each is filled from its resource class on first request, with a string
 * key per image. Later calls return the same instance, so every caller shares one collection and
 * its indexes.
 */
using System.Drawing;
using DevExpress.Utils;

namespace SybeNix.Main.UI.Main.LeftTree.TreeImages
{
    /// <summary>
    /// Resource-Helper-Klasse für Image-Ressourcen
    /// </summary>
    static internal class TreeImageResourceHelper
    {
        /// <summary>
        /// Null until GetMainImageList first runs; afterwards it holds the shared node-type
        /// collection.
        /// </summary>
        private static ImageCollection _mainImageList;

        /// <summary>
        /// Null until GetMainStateImageList first runs; afterwards it holds the shared state
        /// collection.
        /// </summary>
        private static ImageCollection _mainStateImageList;

        public static ImageCollection GetMainStateImageList()
        {
            // Filled only on the first call, so each resource getter is read once per image here.
            if (_mainStateImageList == null)
            {
                _mainStateImageList = new ImageCollection();

                // Add order fixes each image's index: failure is 0, partially 1, success 2, none 3
                // and empty 4, and the three combined states take 5 to 7. Reordering or inserting
                // shifts every later index, while the keys stay the same.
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
        /// Liefert die ImageList mit den Tree-Images für die TreeView
        /// </summary>
        /// <returns>ImageCollection.</returns>
        public static ImageCollection GetMainImageList()
        {
            // Same lazy pattern as the state list: built once, then returned from the cache.
            if (_mainImageList == null)
            {
                _mainImageList = new ImageCollection();

                // Project takes index 0, and each following line takes the next index, up to 20
                // for testcontainer-package, giving 21 images.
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
                // Placed last, after variant, so its index is 20. Moving it next to the other test
                // container images would shift the indexes of every entry from testenvironment to
                // variant.
                _mainImageList.Images.Add(TreeImageResources.MainTree_TestContainerPackage, "testcontainer-package");
            }

            return _mainImageList;
        }
    }
}
