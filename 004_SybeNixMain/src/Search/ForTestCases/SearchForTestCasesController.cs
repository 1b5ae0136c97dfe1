/*
 * Runs a test case search on a BackgroundWorker and returns the hits as a DataTable. PerformSearch
 * stores the project. doSearchSubString then builds a new table, fetches test cases matching the
 * search text, and adds a row for each one the current user may view. Each row has fixed columns
 * plus one column per displayable field of the project's default test case attribute style.
 * Cancellation is checked after the fetch and on every tenth test case through
 * CancelHelper.CheckThrowCancel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using SybeNix.Main.AppHost;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TreeControllers;
using SybeNix.Runtime.Code.ThreadPooling;

namespace SybeNix.Main.Search.ForTestCases
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    sealed class SearchForTestCasesController
    {
        private DataTable _table;
        private Project _project;
        
        /// <summary>
        /// The table and project are kept in fields, so each call replaces the previous table and
        /// one instance must not run two searches at once.
        /// </summary>
        public DataTable PerformSearch(BackgroundWorker backgroundWorker, SearchForTestCasesInfo searchForTestCasesInfo, Project project, int maxCount)
        {
            _project = project;
            doSearchSubString(backgroundWorker, searchForTestCasesInfo, maxCount);
            return _table;
        }

        void doSearchSubString(BackgroundWorker bw, SearchForTestCasesInfo searchForTestCasesInfo, int maxCount)
        {
            createTableStructure();

            var project = _project;
            var user = project.Settings.CurrentUser;

            // maxCount limits the fetch before the view check runs, so the table can end up with
            // fewer than maxCount rows even when more viewable test cases match.
            TestCaseCollection testCases = project.TestCaseManager.GetTestCasesDeepFlatByFilter(searchForTestCasesInfo.SearchFor, maxCount);

            CancelHelper.CheckThrowCancel(bw);

            var tc = new TestCaseTreeController(project, user);

            int i = 0;
            foreach (TestCase testCase in testCases)
            {
                if (tc.CanViewTestCase(testCase))
                {
                    addToTable(testCase);
                }

                // Checks at i = 0, 10, 20 and so on. The counter advances for every fetched test
                // case, including ones the user may not view.
                if (i % 10 == 0)
                {
                    CancelHelper.CheckThrowCancel(bw);
                }
                i++;
            }
        }

        void createTableStructure()
        {
            _table = new DataTable("test-cases");
            _table.Columns.Add("Title", typeof(string));
            _table.Columns.Add("Path", typeof(string));
            _table.Columns.Add("DateCreated", typeof(DateTime));
            _table.Columns.Add("UserCreated", typeof(string));
            _table.Columns.Add("DateModified", typeof(DateTime));
            _table.Columns.Add("UserModified", typeof(string));
            // Holds the TestCase object itself, so the caller can reach it from a row.
            _table.Columns.Add("TestCase", typeof(object));

            // Each displayable field becomes a column with the field's name and .NET type.
            // addToTable asks for the style again and writes to these same column names.
            var ass = _project.Settings.SettingsAttributeStyles.GetDefaultAttributeStyleFor(AttributeStyleFor.TestCases);

            // ReSharper disable once UseNullPropagation
            // ReSharper disable once LoopCanBeConvertedToQuery
            if (ass != null)
            {
                foreach (var field in ass.ListDisplayableFields)
                {
                    _table.Columns.Add(field.Name, field.FieldInfo.NetType);
                }
            }
        }

        void addToTable(TestCase testCase)
        {
            DataRow row = _table.NewRow();
            row["Title"] = testCase.TitleIntelligent;
            row["Path"] = testCase.VisualParentPath;
            row["DateCreated"] = testCase.DateCreated;
            row["UserCreated"] = testCase.UserCreated.NameIntelli;
            row["DateModified"] = testCase.DateModified;
            row["UserModified"] = testCase.UserModified.NameIntelli;
            row["TestCase"] = testCase;

            var ass = _project.Settings.SettingsAttributeStyles.GetDefaultAttributeStyleFor(AttributeStyleFor.TestCases);

            // ReSharper disable once UseNullPropagation
            // ReSharper disable once LoopCanBeConvertedToQuery
            if (ass != null)
            {
                IAttributeAware aa = testCase;

                foreach (var field in ass.ListDisplayableFields)
                {
                    var a = aa.GetAttribute(field);

                    // Missing or empty attributes are stored as DBNull.Value, the DataTable marker
                    // for no value.
                    if (DBObjectBase.IsNullOrEmpty(a))
                    {
                        row[field.Name] = DBNull.Value;
                    }
                    else
                    {
                        row[field.Name] = a.Value;
                    }
                }
            }

            _table.Rows.Add(row);
        }
    }
}
