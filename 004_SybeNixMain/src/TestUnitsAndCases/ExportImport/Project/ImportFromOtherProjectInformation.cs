/*
 * Carries the options for an import from another project: the destination parent unit, the
 * selected source tree, and optional title prefixes and suffixes for units and for cases. The
 * affixes can only be set from outside. Callers check MustAdjustTestSuitName or
 * MustAdjustTestCaseName, and if it is true call the matching Adjust method, which trims each part
 * and joins them.
 */
using Ralvenor.VoyagerLibrary.Common.Collections;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Project
{
    class ImportFromOtherProjectInformation
    {
        public TestUnit ParentTestUnit { get; set; }

        public ITree<TestUnitOrCaseOrVariantHolder> SourceItems { get; set; }

        public string TestSuitsNamePrefix
        { private get; set; }
        public string TestSuitsNameSuffix
        { private get; set; }


        public string TestCasesNamePrefix
        { private get; set; }
        public string TestCasesNameSuffix
        { private get; set; }


        public bool MustAdjustTestCaseName
        {
            get { return !string.IsNullOrEmpty(TestCasesNamePrefix) || !string.IsNullOrEmpty(TestCasesNameSuffix); }
        }


        public bool MustAdjustTestSuitName
        {
            get {  return !string.IsNullOrEmpty(TestSuitsNamePrefix) || !string.IsNullOrEmpty(TestSuitsNameSuffix); }
        }


        /// <summary>
        /// Prefix, name and suffix are each trimmed and joined with no separator; e.g. prefix "Imp
        /// " and name " Login" with no suffix give "ImpLogin".
        /// </summary>
        public string AdjustTestSuitName(string name)
        {
            return $"{makeAddable(TestSuitsNamePrefix).Trim()}{makeAddable(name).Trim()}{makeAddable(TestSuitsNameSuffix).Trim()}";
        }


        public string AdjustTestCaseName(string name)
        {
            return $"{makeAddable(TestCasesNamePrefix).Trim()}{makeAddable(name).Trim()}{makeAddable(TestCasesNameSuffix).Trim()}";
        }


        private static string makeAddable(string text)
        {
            // Null becomes empty, so the Trim calls in the Adjust methods never receive null.
            if (!string.IsNullOrEmpty(text)) return text;
            return string.Empty;
        }
    }
}
