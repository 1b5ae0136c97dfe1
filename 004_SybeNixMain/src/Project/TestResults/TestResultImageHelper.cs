/*
 * Builds one shared DevExpress ImageCollection of test result icons on first request and hands the
 * same instance back on every later call. Icons are added in three groups: flags keyed c01 to c06,
 * round markers r01 to r05 and squares s01 to s05. The empty image, keyed "-", is added after each
 * of the first two groups.
 */
using DevExpress.Utils;


namespace SybeNix.Main.Project.TestResults {
    using SybeNix.Main.Project.TestResults;

    internal static class TestResultImageHelper {

        /// <summary>
        /// Stays null until the first GetTestResultImageList call and is then reused; it is never
        /// rebuilt.
        /// </summary>
        private static ImageCollection _testResultImageList;
        
        public static ImageCollection GetTestResultImageList() {
            if (_testResultImageList == null) {
                _testResultImageList = new ImageCollection();

                _testResultImageList.Images.Add(TestResultImageResources.TestResult_FlagChecker, "c01");
                _testResultImageList.Images.Add(TestResultImageResources.TestResult_FlagBlue, "c02");
                _testResultImageList.Images.Add(TestResultImageResources.TestResult_FlagGreen, "c03");
                _testResultImageList.Images.Add(TestResultImageResources.TestResult_FlagGray, "c04");
                _testResultImageList.Images.Add(TestResultImageResources.TestResult_FlagRed, "c05");
                _testResultImageList.Images.Add(TestResultImageResources.TestResult_FlagYellow, "c06");
                // Positions follow the add order: flags take 0 to 5, the empty image 6, round
                // icons 7 to 11, the second empty image 12 and squares 13 to 17.
                _testResultImageList.Images.Add(TestResultImageResources.TestResult_Empty, "-");

                _testResultImageList.Images.Add(TestResultImageResources.TestResult_RoundBlue, "r01");
                _testResultImageList.Images.Add(TestResultImageResources.TestResult_RoundGreen, "r02");
                _testResultImageList.Images.Add(TestResultImageResources.TestResult_RoundGray, "r03");
                _testResultImageList.Images.Add(TestResultImageResources.TestResult_RoundRed, "r04");
                _testResultImageList.Images.Add(TestResultImageResources.TestResult_RoundYellow, "r05");
                _testResultImageList.Images.Add(TestResultImageResources.TestResult_Empty, "-");

                _testResultImageList.Images.Add(TestResultImageResources.TestResult_SquareBlue, "s01");
                _testResultImageList.Images.Add(TestResultImageResources.TestResult_SquareGreen, "s02");
                _testResultImageList.Images.Add(TestResultImageResources.TestResult_SquareGray, "s03");
                _testResultImageList.Images.Add(TestResultImageResources.TestResult_SquareRed, "s04");
                _testResultImageList.Images.Add(TestResultImageResources.TestResult_SquareYellow, "s05");
            }
            return _testResultImageList;
        }
    }
}
