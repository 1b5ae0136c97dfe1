/*
 * Decides whether a grid column stays a group column by collecting the distinct grouping values of
 * all data rows. With fewer than two distinct values, grouping on that column is switched off;
 * otherwise the column becomes the first grouping level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles.StyleFieldPropertyGridProviders;
using DevExpress.XtraEditors.Controls;

namespace SybeNix.Main.UI.TestUnitsAndCases.QuickStyles
{
    internal static class XtraGridViewGroupingHelper
    {
        public static void HideGroupingWhenOnlyOneValue(this GridView gridView, GridColumn groupColumn)
        {
            var groupingValues = new HashSet<string>();
            for (int rowIdx = 0; rowIdx < gridView.DataRowCount; rowIdx++)
            {
                int rowHandle = gridView.GetRowHandle(rowIdx);
                if (!gridView.IsGroupRow(rowHandle))
                {
                    // A null result is stored as the empty string, so null and empty cells count
                    // as one and the same value.
                    groupingValues.Add(ConvertHelper.ToString(gridView.GetGroupRowValue(rowHandle, groupColumn)) ?? string.Empty);
                }
            }

            // Zero data rows also give a count of 0, so an empty grid ends up ungrouped as well.
            if (groupingValues.Count <= 1)
                groupColumn.GroupIndex = -1; // no grouping for this column.
            else
                groupColumn.GroupIndex = 0;
        }

    }
}
