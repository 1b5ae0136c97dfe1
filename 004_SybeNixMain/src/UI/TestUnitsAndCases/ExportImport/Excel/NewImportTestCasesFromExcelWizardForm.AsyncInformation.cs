/*
 * Holds the settings for one import of test cases from a spreadsheet file in a single object: how
 * the new cases are named, which project and parent test unit receive them, where to read from,
 * which cell block to take, and how columns map to case data. Everything is set through public
 * setters, and only the file format is derived from another value.
 */
#region Using directives

using System;

using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraWizard;
using Ralvenor.VoyagerLibrary;
using Ralvenor.VoyagerLibrary.Logging;
using Ralvenor.VoyagerLibrary.WinForms;

using SybeNix.Main.UI.Helper.Base;
using SybeNix.Runtime.Code.Business.Framework;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Main.UI.Helper.DevExpressHelper;
using SybeNix.Runtime.Code.Business;
using SybeNix.Runtime.Code.Business.TestCaseDatas;
using SybeNix.Main.UI.RedirectForms;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.Business.FileLoggers;
using SybeNix.Main.UI.App;
using SybeNix.Main.UI.Tools;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Main.UI.Helper.ProgressForms;
using SybeNix.Main.UI.Helper.GridHelper.Models;
using System.IO;


#endregion

namespace SybeNix.Main.UI.TestUnitsAndCases.ExportImport.Excel
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    public partial class NewImportTestCasesFromExcelWizardForm : ExtendedFormBase
    {
        private class AsyncInformation
        {
            public String TestCaseNamePrefix { get; set; }
            public String TestCaseNameSuffix { get; set; }
            public Project Project { get; set; }
            public String SourceFilePath { get; set; }
            public String SheetRangeName { get; set; }
            public Boolean IsRange { get; set; }
            public TestUnit ParentTestUnit { get; set; }
            public Boolean FirstRowContainsHeader { get; set; }
            /// <summary>
            /// Start indexes and counts are stored without any range check, so callers are the ones
            /// that must keep them inside the sheet.
            /// </summary>
            public int StartRowIndex { get; set; }
            public int StartColumnIndex { get; set; }
            public int RowCount { get; set; }
            public int ColumnCount { get; set; }
            public ExcelImportAssociationInformationCollection Associations { get; set; }

            /// <summary>
            /// True only if the extension matches ".xml" exactly under a case-sensitive ordinal
            /// comparison: "cases.xml" gives true, while "cases.XML" and "cases.xlsx" give false.
            /// </summary>
            public Boolean UseNativeXmlFormat
            {
                get { return String.CompareOrdinal(Path.GetExtension(this.SourceFilePath), ".xml") == 0; }
            }
        }
    }
}
