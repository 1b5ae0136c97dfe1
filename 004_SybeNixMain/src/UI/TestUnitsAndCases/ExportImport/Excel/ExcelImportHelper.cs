/*
 * Offers the macro names available to an Excel import and reads workbooks with Aspose.Cells:
 * sorted worksheet names and named-range names for choosing a source, and a chosen worksheet's or
 * named range's cells as a string DataTable. Each reader opens the file again on every call, and
 * no state is shared. An empty or missing path gives an empty array or null instead of an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using Aspose.Cells;
using System.Web;
using Ralvenor.VoyagerLibrary.Tools;
using DevExpress.XtraEditors;
using SybeNix.Main.AppHost;
using BugTrackerApi;

namespace SybeNix.Main.TestUnitsAndCases.ExportImport.Excel
{
  public static class ExcelImportHelper
  {
    public static IEnumerable<string> GetSourceMacroNames()
    {
      // The host's file path macros come first and the importer's own names follow, so the order
      // is fixed.
      List<string> resultList = new List<string>();
      resultList.AddRange(MainHost.Current.FilePathMacroNames);
      resultList.Add("ExcelImporter.SourceFileName");
      resultList.Add("ExcelImporter.SourceFilePath");
      resultList.Add("ExcelImporter.SourceFolderPath");
      resultList.Add("ExcelImporter.WorkbookOrRangeName");
      resultList.Add("ExcelImporter.RunningRowIndex");
      resultList.Add("ExcelImporter.RunningColumnIndex");
      return resultList.ToArray();
    }

    public static String[] GetWorkbookWorksheetNames(string excelFilePath)
    {
      // A missing file returns an empty array so that Open is never reached.
      if (String.IsNullOrEmpty(excelFilePath) || !File.Exists(excelFilePath))
      {
        return new String[0];
      }
      Workbook workbook = new Workbook();
      workbook.Open(excelFilePath);
      var worksheetNames = workbook.Worksheets.Cast<Worksheet>().Select(worksheet => worksheet.Name).ToList();
      worksheetNames.Sort();
      return worksheetNames.ToArray();
    }

    public static String[] GetWorkbookNamedRangesNames(string excelFilePath)
    {
      if (String.IsNullOrEmpty(excelFilePath) || !File.Exists(excelFilePath))
      {
        return new String[0];
      }
      Workbook workbook = new Workbook();
      workbook.Open(excelFilePath);
      var namedRangeNames = new List<string>();
      // Named ranges are collected across all worksheets. A null result counts as none and gives
      // an empty array.
      Range[] namedRanges = workbook.Worksheets.GetNamedRanges();
      if (namedRanges != null)
      {
        namedRangeNames.AddRange(namedRanges.Select(range => range.Name));
      }
      namedRangeNames.Sort();
      return namedRangeNames.ToArray();
    }

    public static DataTable GetTable(String sheetRangeName, bool isRange, bool firstRowContainsHeader, int startRowIndex, int startColumnIndex, int rowCount, int columnCount, FileInfo sourceFilePath)
    {
        if (String.IsNullOrEmpty(sheetRangeName) || sourceFilePath == null || !sourceFilePath.Exists)
        {
            // no table data
            return null;
        }

        Workbook workbook = new Workbook();
        workbook.Open(sourceFilePath.FullName);
        // For a named range, the start, count and header arguments are ignored and the whole range
        // is exported.
        if (isRange)
        {
            // get range data
            Range range = workbook.Worksheets.GetRangeByName(sheetRangeName);
            DataTable rangeDataTable = range.ExportDataTableAsString();
            return rangeDataTable;
        }

        // get worksheet data
        Worksheet worksheet = workbook.Worksheets[sheetRangeName];
        // MaxDataRow and MaxColumn are zero-based, so adding 1 turns them into counts. If the
        // start lies beyond the data, null is returned.
        if (worksheet.Cells.MaxDataRow + 1 - startRowIndex <= 0 || worksheet.Cells.MaxColumn + 1 - startColumnIndex <= 0)
        {
            // no table data
            return null;
        }

        // One extra row is read when a header is present, because that row supplies column names
        // rather than data. For example, MaxDataRow 9, startRowIndex 2, rowCount 0 and a header
        // give 9+1-2+1 = 9 rows read, of which 8 are data.
        int additionalRowsToGetNumber = firstRowContainsHeader ? 1 : 0;
        DataTable sheetDataTable = worksheet.Cells.ExportDataTableAsString(
            startRowIndex,
            startColumnIndex,
            rowCount > 0 ? rowCount + additionalRowsToGetNumber : worksheet.Cells.MaxDataRow + 1 - startRowIndex + additionalRowsToGetNumber,
            columnCount > 0 ? columnCount : worksheet.Cells.MaxColumn + 1 - startColumnIndex,
            firstRowContainsHeader);
        return sheetDataTable;
    }
  }
}
