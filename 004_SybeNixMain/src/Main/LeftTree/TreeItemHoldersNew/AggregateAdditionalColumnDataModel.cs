/*
 * Plain data holder that pairs a test case tree item holder with a string-keyed value dictionary
 * and an optional window handle.
 */
using System;
using System.Collections.Generic;
using SybeNix.Main.Main.LeftTree.TreeItemHoldersNew.TestUnitsAndCases;

namespace SybeNix.Main.Main.LeftTree.TreeItemHoldersNew
{
    public class AggregateAdditionalColumnDataModel
    {
        public AggregateAdditionalColumnDataModel()
        {
            // Data starts as an empty dictionary, so callers can add entries at once, though the
            // public setter can still replace it.
            Data = new Dictionary<string, object>();
        }

        public TestCaseTreeItemHolder TestCaseTreeItemHolder { get; set; }
        public Dictionary<string, object> Data { get; set; }
        public IntPtr? FormHandle { get; set; }
    }
}
