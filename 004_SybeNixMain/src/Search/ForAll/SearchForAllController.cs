/*
 * Runs a substring search across the project's test, test-run and requirement tables and passes
 * each hit to a BackgroundWorker. PerformSearch hands over to doSearchSubString. That method
 * escapes the search text for SQL LIKE, builds one TOP 50 SELECT per table chosen by SearchIn and
 * the project settings, and runs the queries in order. Every SELECT returns the same F_ columns
 * plus up to seven SearchInNN_ text columns, so mergeTables can stack all results into one
 * DataTable. fillTableToResultList then re-checks rows with a regex when case-sensitive or
 * whole-word search is on, and reports each surviving row as a SearchForAllResultItem.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Common.Collections;
using Ralvenor.VoyagerLibrary.Data;
using Ralvenor.VoyagerLibrary.Data.Caching;
using Ralvenor.VoyagerLibrary.Tools;
using SybeNix.Main.AppHost;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Requirements.Models;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestUnits;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestEnvironments;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.ThreadPooling;

namespace SybeNix.Main.Search.ForAll
{
    using Project = SybeNix.Runtime.Code.BusinessLogic.Projects.Project;

    /// <summary>
    /// Holds no state of its own; each call builds its own query list and tables, so separate
    /// searches share only the project's data querier and its cache manager.
    /// </summary>
    internal static class SearchForAllController
    {
        //********************************************************************

        public static void PerformSearch(BackgroundWorker backgroundWorker, SearchForAllInfo searchForAllInfo, Project project)
        {
            // Hits reach the caller only through backgroundWorker.ReportProgress, so the worker
            // must have WorkerReportsProgress set, or the first hit throws
            // InvalidOperationException. SearchFor on the passed info object is left in its
            // escaped form after the call.
            doSearchSubString(backgroundWorker, searchForAllInfo, project);
        } // PerformSearch


        //********************************************************************

        /// <summary>
        /// Search like %string%
        /// </summary>
        private static void doSearchSubString(BackgroundWorker bw, SearchForAllInfo searchForAllInfo, Project project)
        {
            Project proj = project;

            // The raw text is kept because the next lines overwrite SearchFor in place. The regex
            // filter at the end must match what the user typed, not the LIKE-escaped form.
            string originalSearchFor = searchForAllInfo.SearchFor;

            // Doubling single quotes keeps the text inside the '...' literals of the SQL built
            // below. The bracket escapes that follow add no quotes, so the count is settled here.
            // Example: it's 50% becomes it''s 50% here, then it''s 50[%] after the next line.
            searchForAllInfo.SearchFor = searchForAllInfo.SearchFor.Replace("'", "''");
            // In LIKE, % and _ are wildcards; wrapping each in brackets makes it match only
            // itself, so a search for 5_0 matches the text 5_0 but not 590.
            searchForAllInfo.SearchFor = searchForAllInfo.SearchFor.Replace("%", "[%]");
            searchForAllInfo.SearchFor = searchForAllInfo.SearchFor.Replace("_", "[_]"); // _ is placeholder for single character

            // Interpolating first lets this run on any HierarchyIDs value, null included. Only
            // quotes are doubled, because the value is used as the literal prefix in the LIKE
            // '{hierarchyIDs}%' conditions of the selected-node queries.
            string hierarchyIDs = $"{searchForAllInfo.HierarchyIDs}".Replace("'", "''");

            // These are cached and do not thus require a query.
            bool useTestVariants  = proj.Settings.UseTestVariants;
            // Gates the TestContainers query in both the whole-tree and the selected-node branch.
            bool testContEnabled  = proj.Settings.TestContainersEnabled;
            // Environments are searched unless the user's tree setting hides them when there is
            // only one, hence the negation.
            bool testEnvEnabled   = !proj.Settings.CurrentUser.ProjectSettings.TreeHideEnvironmentIfOnlyOne;
            // reqEnabled gates every requirement query; reqFoldersEnabled only adds ReqFolders on
            // top of chapters and documents.
            bool reqEnabled       = proj.Settings.RequirementsEnabled;
            bool reqFoldersEnabled = proj.Settings.ReqFoldersEnabled;

            // Each entry pairs the SQL text (Item1) with the table it reads (Item2). Only Item1 is
            // used later, as both the query text and the cache information. Entries run in the
            // order added, which fixes the row order of the merged table and of the reported hits.
            var sqls = new System.Collections.Generic.List<MyTuple<string,string>>();

            // EntireTree and AllTestCasesTree share this branch. The repeated EntireTree tests
            // inside leave AllTestCasesTree with just the three library queries (TestCases,
            // TestCaseVariants, TestSuits). EntireTree gets nine queries plus up to two optional
            // ones, before the requirement queries are added further down.
            if (searchForAllInfo.SearchIn == SearchForAllInWhat.EntireTree || searchForAllInfo.SearchIn == SearchForAllInWhat.AllTestCasesTree)
            {
                // The four Runnable* queries that follow run for EntireTree only.
                if (searchForAllInfo.SearchIn == SearchForAllInWhat.EntireTree)
                {
                    // Result items have no title column, so F_Name is the fixed '-' and only
                    // Description is searched. Every SELECT in this method caps at TOP 50, so one
                    // query contributes at most 50 rows however many match.
                    sqls.Add(new MyTuple<string, string>(
                        $@"
                            SELECT TOP 50 
                                '-' AS F_Name, 
                                '{new PlannedTestCaseResultItem().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"plannedtestcase-resultitem"}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'RunnableTestCaseResultItems' AS F_TableName,

                                [Description] AS SearchIn01_
                            FROM [RunnableTestCaseResultItems]
                            WHERE [RunnableTestCaseResultItems].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            ",
                        "RunnableTestCaseResultItems"));
                }
                if (searchForAllInfo.SearchIn == SearchForAllInWhat.EntireTree)
                {
                    // The LEFT OUTER JOIN on TAGS lets a tag match alone bring a case in. A case
                    // with several tag rows comes back once per joined tag, so the same F_ID can
                    // appear more than once. Tag text is not among the SearchInNN_ columns, so the
                    // later regex check never sees it.
                    sqls.Add(new MyTuple<string, string>(
                        $@"
                            SELECT TOP 50 
                                '-' AS F_Name, 
                                '{new PlannedTestCase().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"plannedtestcase"}' AS F_ImageKey, 
                                [RunnableTestCases].[ID] AS F_ID, 
                                'RunnableTestCases' AS F_TableName,

                                [RunnableTestCases].[TestCaseDescription] AS SearchIn01_, 
                                [RunnableTestCases].[Description] AS SearchIn02_, 
                                [RunnableTestCases].[TestCaseTitle] AS SearchIn03_, 
                                [RunnableTestCases].[TestCaseTestStepsDescription] AS SearchIn04_, 
                                [RunnableTestCases].[TestCasePrerequisitesDescription] AS SearchIn05_, 
                                [RunnableTestCases].[TestCaseExpectedResultsDescription] AS SearchIn06_, 
                                [RunnableTestCases].[TestCaseDescription] AS SearchIn07_ 
                            FROM [RunnableTestCases] LEFT OUTER JOIN [TAGS] ON [TAGS].[OwningID]=[RunnableTestCases].[ID] AND [TAGS].[OwningType]='RunnableTestCases'
                            WHERE [RunnableTestCases].[TestCaseDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [RunnableTestCases].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [RunnableTestCases].[TestCaseTitle] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [RunnableTestCases].[TestCaseTestStepsDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [RunnableTestCases].[TestCasePrerequisitesDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [RunnableTestCases].[TestCaseExpectedResultsDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [RunnableTestCases].[TestCaseDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [Tags].[Tag]  LIKE '%{searchForAllInfo.SearchFor}%'
                            ",
                        "RunnableTestCases"));
                }
                if (searchForAllInfo.SearchIn == SearchForAllInWhat.EntireTree)
                {
                    // Only the label and image key switch with useTestVariants. F_ID and
                    // F_TableName always point at RunnableTestCaseVariants, whatever the setting.
                    sqls.Add(new MyTuple<string, string>(
                        $@"
                            SELECT TOP 50 
                                '-' AS F_Name, 
                                '{(useTestVariants ? new PlannedTestCaseVariant() : (DBObjectBase)new PlannedTestCase()).UserReadableObjectType}' AS F_UserReadableType, 
                                '{(useTestVariants ? "variant" : "plannedtestcase")}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'RunnableTestCaseVariants' AS F_TableName,

                                [TestCaseTestStepsDescription] AS SearchIn01_, 
                                [TestCasePrerequisitesDescription] AS SearchIn02_, 
                                [TestCaseExpectedResultsDescription] AS SearchIn03_
                            FROM [RunnableTestCaseVariants]
                            WHERE [RunnableTestCaseVariants].[TestCaseTestStepsDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [RunnableTestCaseVariants].[TestCasePrerequisitesDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [RunnableTestCaseVariants].[TestCaseExpectedResultsDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            ",
                        "RunnableTestCaseVariants"));
                }
                if (searchForAllInfo.SearchIn == SearchForAllInWhat.EntireTree)
                {
                    // TestSuitTitle serves both as F_Name and as the first searched column.
                    sqls.Add(new MyTuple<string, string>(
                        $@"
                            SELECT TOP 50 
                                [TestSuitTitle] AS F_Name, 
                                '{new PlannedTestUnit().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"plannedtestunit"}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'RunnableTestSuits' AS F_TableName,

                                [TestSuitTitle] AS SearchIn01_, 
                                [TestSuitDescription] AS SearchIn02_
                            FROM [RunnableTestSuits]
                            WHERE [RunnableTestSuits].[TestSuitTitle] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [RunnableTestSuits].[TestSuitDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            ",
                        "RunnableTestSuits"));
                }

                // Library
                sqls.Add(new MyTuple<string, string>(
                    $@"
                            SELECT TOP 50 
                                [TestCases].[Title] AS F_Name, 
                                '{new TestCase().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"testcase"}' AS F_ImageKey, 
                                [TestCases].[ID] AS F_ID, 
                                'TestCases' AS F_TableName,

                                [TestCases].[Description] AS SearchIn01_, 
                                [TestCases].[Title] AS SearchIn02_, 
                                [TestCases].[TestStepsDescription] AS SearchIn03_, 
                                [TestCases].[PrerequisitesDescription] AS SearchIn04_, 
                                [TestCases].[ExpectedResultsDescription] AS SearchIn05_, 
                                [TestCases].[Description] AS SearchIn06_
                            FROM [TestCases] LEFT OUTER JOIN [TAGS] ON [TAGS].[OwningID]=[TestCases].[ID] AND [TAGS].[OwningType]='TestCases'
                            WHERE [TestCases].[ID] = {ConvertHelper.ToInt32(searchForAllInfo.SearchFor)}
                            OR [TestCases].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestCases].[Title] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestCases].[TestStepsDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestCases].[PrerequisitesDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestCases].[ExpectedResultsDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestCases].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [Tags].[Tag]  LIKE '%{searchForAllInfo.SearchFor}%'
                            ",
                    "TestCases"));

                // Unlike the runnable-variant query, this one also moves the link. With
                // useTestVariants off, F_ID is the owning TestCaseID and F_TableName is TestCases,
                // so a hit in the variant text of TestCaseID 42 is reported as test case 42. The
                // TestCases query just above also matches [TestCases].[ID] against
                // ConvertHelper.ToInt32 of the escaped search text, so a numeric search can find a
                // library case by its ID.
                sqls.Add(new MyTuple<string, string>(
                    $@"
                            SELECT TOP 50 
                                '-' AS F_Name, 
                                '{(useTestVariants ? new TestCaseVariant() : (DBObjectBase)new TestCase()).UserReadableObjectType}' AS F_UserReadableType, 
                                '{(useTestVariants ? "variant" : "testcase")}' AS F_ImageKey, 
                                [{(useTestVariants ? "ID" : "TestCaseID")}] AS F_ID, 
                                '{(useTestVariants ? "TestCaseVariants" : "TestCases")}' AS F_TableName,

                                [TestStepsDescription] AS SearchIn01_, 
                                [PrerequisitesDescription] AS SearchIn02_, 
                                [ExpectedResultsDescription] AS SearchIn03_
                            FROM [TestCaseVariants]
                            WHERE [TestCaseVariants].[TestStepsDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestCaseVariants].[PrerequisitesDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestCaseVariants].[ExpectedResultsDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            ",
                    "TestCaseVariants"));

                // This and the two library queries before it are the only ones an AllTestCasesTree
                // search runs.
                sqls.Add(new MyTuple<string, string>(
                    $@"
                            SELECT TOP 50 
                                [Title] AS F_Name, 
                                '{new TestUnit().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"testunit"}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'TestSuits' AS F_TableName,

                                [Title] AS SearchIn01_, 
                                [Description] AS SearchIn02_
                            FROM [TestSuits]
                            WHERE [TestSuits].[Title] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestSuits].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            ",
                    "TestSuits"));

                // Containers join the whole-tree search only when the project enables them; the
                // selected-node branch checks the same flag.
                if (searchForAllInfo.SearchIn == SearchForAllInWhat.EntireTree && testContEnabled)
                {
                    sqls.Add(new MyTuple<string, string>(
                        $@"
                                SELECT TOP 50 
                                    [Name] AS F_Name, 
                                    '{new TestContainer().UserReadableObjectType}' AS F_UserReadableType, 
                                    '{"testcontainer"}' AS F_ImageKey, 
                                    [ID] AS F_ID, 
                                    'TestContainers' AS F_TableName,

                                    [Name] AS SearchIn01_, 
                                    [Description] AS SearchIn02_
                                FROM [TestContainers]
                                WHERE [TestContainers].[Name] LIKE '%{searchForAllInfo.SearchFor}%'
                                OR [TestContainers].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                                ",
                        "TestContainers"));
                }
                // Follows testEnvEnabled, so a user who hides a lone environment in the tree also
                // gets no environment hits.
                if (searchForAllInfo.SearchIn == SearchForAllInWhat.EntireTree && testEnvEnabled)
                {
                    sqls.Add(new MyTuple<string, string>(
                        $@"
                                SELECT TOP 50 
                                    [Name] AS F_Name, 
                                    '{new TestEnvironment().UserReadableObjectType}' AS F_UserReadableType, 
                                    '{"testenvironment"}' AS F_ImageKey, 
                                    [ID] AS F_ID, 
                                    'TestEnvironments' AS F_TableName,

                                    [Name] AS SearchIn01_, 
                                    [Description] AS SearchIn02_
                                FROM [TestEnvironments]
                                WHERE [TestEnvironments].[Name] LIKE '%{searchForAllInfo.SearchFor}%'
                                OR [TestEnvironments].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                                ",
                        "TestEnvironments"));
                }

                // Plans and runs are matched on Name and Description only, and only for
                // EntireTree.
                if (searchForAllInfo.SearchIn == SearchForAllInWhat.EntireTree)
                {
                    sqls.Add(new MyTuple<string, string>(
                        $@"
                            SELECT TOP 50 
                                [Name] AS F_Name, 
                                '{new TestPlan().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"testplan"}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'TestPlans' AS F_TableName,

                                [Name] AS SearchIn01_, 
                                [Description] AS SearchIn02_
                            FROM [TestPlans]
                            WHERE [TestPlans].[Name] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestPlans].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            ",
                        "TestPlans"));
                }
                if (searchForAllInfo.SearchIn == SearchForAllInWhat.EntireTree)
                {
                    sqls.Add(new MyTuple<string, string>(
                        $@"
                            SELECT TOP 50 
                                [Name] AS F_Name, 
                                '{new TestRun().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"testrun"}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'TestRuns' AS F_TableName,

                                [Name] AS SearchIn01_, 
                                [Description] AS SearchIn02_
                            FROM [TestRuns] 
                            WHERE [TestRuns].[Name] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestRuns].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            ",
                    "TestRuns"));
                }
            }

            else if (searchForAllInfo.SearchIn == SearchForAllInWhat.SelectedTreeNode)
            {
                // Every query in this branch adds AND [ParentHierarchyIDs] LIKE '{hierarchyIDs}%'.
                // This prefix match keeps only rows whose stored hierarchy path starts with the
                // selected node's path. The text conditions in the later queries are wrapped in
                // parentheses so the AND applies to all of them, not just to the last OR.
                sqls.Add(new MyTuple<string, string>(
                    $@"
                            SELECT TOP 50 
                                '-' AS F_Name, 
                                '{new PlannedTestCaseResultItem().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"plannedtestcase-resultitem"}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'RunnableTestCaseResultItems' AS F_TableName,

                                [Description] AS SearchIn01_
                            FROM [RunnableTestCaseResultItems]
                            WHERE [RunnableTestCaseResultItems].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            AND [ParentHierarchyIDs] LIKE '{hierarchyIDs}%'
                            ",
                    "RunnableTestCaseResultItems"));

                // This copy has no TAGS join and no table-qualified F_ID, so under a selected node
                // a planned test case is found only through its own text columns, never through
                // its tags.
                sqls.Add(new MyTuple<string, string>(
                    $@"
                            SELECT TOP 50 
                                '-' AS F_Name, 
                                '{new PlannedTestCase().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"plannedtestcase"}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'RunnableTestCases' AS F_TableName,

                                [TestCaseDescription] AS SearchIn01_, 
                                [Description] AS SearchIn02_, 
                                [TestCaseTitle] AS SearchIn03_, 
                                [TestCaseTestStepsDescription] AS SearchIn04_, 
                                [TestCasePrerequisitesDescription] AS SearchIn05_, 
                                [TestCaseExpectedResultsDescription] AS SearchIn06_, 
                                [TestCaseDescription] AS SearchIn07_ 
                            FROM [RunnableTestCases]
                            WHERE 
                            (
                                   [RunnableTestCases].[TestCaseDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                                OR [RunnableTestCases].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                                OR [RunnableTestCases].[TestCaseTitle] LIKE '%{searchForAllInfo.SearchFor}%'
                                OR [RunnableTestCases].[TestCaseTestStepsDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                                OR [RunnableTestCases].[TestCasePrerequisitesDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                                OR [RunnableTestCases].[TestCaseExpectedResultsDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                                OR [RunnableTestCases].[TestCaseDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            )
                            AND [ParentHierarchyIDs] LIKE '{hierarchyIDs}%'
                            ",
                    "RunnableTestCases"));

                // Same label and image switch as the whole-tree version; F_ID and F_TableName
                // still point at RunnableTestCaseVariants.
                sqls.Add(new MyTuple<string, string>(
                    $@"
                            SELECT TOP 50 
                                '-' AS F_Name, 
                                '{(useTestVariants ? new PlannedTestCaseVariant() : (DBObjectBase)new PlannedTestCase()).UserReadableObjectType}' AS F_UserReadableType, 
                                '{(useTestVariants ? "variant" : "plannedtestcase")}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'RunnableTestCaseVariants' AS F_TableName,

                                [TestCaseTestStepsDescription] AS SearchIn01_, 
                                [TestCasePrerequisitesDescription] AS SearchIn02_, 
                                [TestCaseExpectedResultsDescription] AS SearchIn03_
                            FROM [RunnableTestCaseVariants]
                            WHERE 
                            (
                               [RunnableTestCaseVariants].[TestCaseTestStepsDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [RunnableTestCaseVariants].[TestCasePrerequisitesDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [RunnableTestCaseVariants].[TestCaseExpectedResultsDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            )
                            AND [ParentHierarchyIDs] LIKE '{hierarchyIDs}%'
                            ",
                    "RunnableTestCaseVariants"));

                sqls.Add(new MyTuple<string, string>(
                    $@"
                            SELECT TOP 50 
                                [TestSuitTitle] AS F_Name, 
                                '{new PlannedTestUnit().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"plannedtestunit"}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'RunnableTestSuits' AS F_TableName,

                                [TestSuitTitle] AS SearchIn01_, 
                                [TestSuitDescription] AS SearchIn02_
                            FROM [RunnableTestSuits]
                            WHERE 
                            (
                               [RunnableTestSuits].[TestSuitTitle] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [RunnableTestSuits].[TestSuitDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            )
                            AND [ParentHierarchyIDs] LIKE '{hierarchyIDs}%'
                            ",
                    "RunnableTestSuits"));

                // Library test cases here skip both the tag join and the numeric ID match of the
                // whole-tree version; only the six text columns count.
                sqls.Add(new MyTuple<string, string>(
                    $@"
                            SELECT TOP 50 
                                [Title] AS F_Name, 
                                '{new TestCase().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"testcase"}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'TestCases' AS F_TableName,

                                [Description] AS SearchIn01_, 
                                [Title] AS SearchIn02_, 
                                [TestStepsDescription] AS SearchIn03_, 
                                [PrerequisitesDescription] AS SearchIn04_, 
                                [ExpectedResultsDescription] AS SearchIn05_, 
                                [Description] AS SearchIn06_
                            FROM [TestCases]
                            WHERE 
                            (
                               [TestCases].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestCases].[Title] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestCases].[TestStepsDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestCases].[PrerequisitesDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestCases].[ExpectedResultsDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestCases].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            )
                            AND [ParentHierarchyIDs] LIKE '{hierarchyIDs}%'
                            ",
                    "TestCases"));

                // Same ID mapping as the whole-tree query: with variants off, a hit is reported
                // against its owning TestCaseID in TestCases.
                sqls.Add(new MyTuple<string, string>(
                    $@"
                            SELECT TOP 50 
                                '-' AS F_Name, 
                                '{(useTestVariants ? new TestCaseVariant() : (DBObjectBase)new TestCase()).UserReadableObjectType}' AS F_UserReadableType, 
                                '{(useTestVariants ? "variant" : "testcase")}' AS F_ImageKey, 
                                [{(useTestVariants ? "ID" : "TestCaseID")}] AS F_ID, 
                                '{(useTestVariants ? "TestCaseVariants" : "TestCases")}' AS F_TableName,

                                [TestStepsDescription] AS SearchIn01_, 
                                [PrerequisitesDescription] AS SearchIn02_, 
                                [ExpectedResultsDescription] AS SearchIn03_
                            FROM [TestCaseVariants]
                            WHERE 
                            (
                               [TestCaseVariants].[TestStepsDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestCaseVariants].[PrerequisitesDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestCaseVariants].[ExpectedResultsDescription] LIKE '%{searchForAllInfo.SearchFor}%'
                            )
                            AND [ParentHierarchyIDs] LIKE '{hierarchyIDs}%'
                            ",
                    "TestCaseVariants"));

                sqls.Add(new MyTuple<string, string>(
                    $@"
                            SELECT TOP 50 
                                [Title] AS F_Name, 
                                '{new TestUnit().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"testunit"}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'TestSuits' AS F_TableName,

                                [Title] AS SearchIn01_, 
                                [Description] AS SearchIn02_
                            FROM [TestSuits]
                            WHERE 
                            (
                               [TestSuits].[Title] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestSuits].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            )
                            AND [ParentHierarchyIDs] LIKE '{hierarchyIDs}%'
                            ",
                    "TestSuits"));

                // Containers and environments keep the same setting gates as in the whole-tree
                // branch, now restricted to the selected hierarchy.
                if (testContEnabled)
                {
                    sqls.Add(new MyTuple<string, string>(
                        $@"
                                SELECT TOP 50 
                                    [Name] AS F_Name, 
                                    '{new TestContainer().UserReadableObjectType}' AS F_UserReadableType, 
                                    '{"testcontainer"}' AS F_ImageKey, 
                                    [ID] AS F_ID, 
                                    'TestContainers' AS F_TableName,

                                    [Name] AS SearchIn01_, 
                                    [Description] AS SearchIn02_
                                FROM [TestContainers]
                                WHERE 
                                (
                                   [TestContainers].[Name] LIKE '%{searchForAllInfo.SearchFor}%'
                                OR [TestContainers].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                                )
                                AND [ParentHierarchyIDs] LIKE '{hierarchyIDs}%'
                                ",
                        "TestContainers"));
                }
                if (testEnvEnabled)
                {
                    sqls.Add(new MyTuple<string, string>(
                        $@"
                                SELECT TOP 50 
                                    [Name] AS F_Name, 
                                    '{new TestEnvironment().UserReadableObjectType}' AS F_UserReadableType, 
                                    '{"testenvironment"}' AS F_ImageKey, 
                                    [ID] AS F_ID, 
                                    'TestEnvironments' AS F_TableName,

                                    [Name] AS SearchIn01_, 
                                    [Description] AS SearchIn02_
                                FROM [TestEnvironments]
                                WHERE 
                                (
                                   [TestEnvironments].[Name] LIKE '%{searchForAllInfo.SearchFor}%'
                                OR [TestEnvironments].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                                )
                                AND [ParentHierarchyIDs] LIKE '{hierarchyIDs}%'
                                ",
                        "TestEnvironments"));
                }

                // Unlike the whole-tree branch, plans and runs are always searched here, limited
                // by the hierarchy prefix.
                sqls.Add(new MyTuple<string, string>(
                    $@"
                            SELECT TOP 50 
                                [Name] AS F_Name, 
                                '{new TestPlan().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"testplan"}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'TestPlans' AS F_TableName,

                                [Name] AS SearchIn01_, 
                                [Description] AS SearchIn02_
                            FROM [TestPlans]
                            WHERE 
                            (
                               [TestPlans].[Name] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestPlans].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            )
                            AND [ParentHierarchyIDs] LIKE '{hierarchyIDs}%'
                            ",
                    "TestPlans"));

                sqls.Add(new MyTuple<string, string>(
                    $@"
                            SELECT TOP 50 
                                [Name] AS F_Name, 
                                '{new TestRun().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"testrun"}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'TestRuns' AS F_TableName,

                                [Name] AS SearchIn01_, 
                                [Description] AS SearchIn02_
                            FROM [TestRuns] 
                            WHERE 
                            (
                               [TestRuns].[Name] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [TestRuns].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            )
                            AND [ParentHierarchyIDs] LIKE '{hierarchyIDs}%'
                            ",
                    "TestRuns"));

                // Requirement tables are queried here with the hierarchy prefix. The later
                // requirements block runs only for EntireTree or RequirementsTree, so a
                // selected-node search never gets both copies.
                if (reqEnabled)
                {
                    // Requirement rows use Title as F_Name and search Description first, then
                    // Title.
                    sqls.Add(new MyTuple<string, string>(
                        $@"
                            SELECT TOP 50 
                                [Title] AS F_Name, 
                                '{new ReqChapter().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"reqchapter"}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'ReqChapters' AS F_TableName,

                                [Description] AS SearchIn01_, 
                                [Title] AS SearchIn02_
                            FROM [ReqChapters]
                            WHERE 
                            (
                               [ReqChapters].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [ReqChapters].[Title] LIKE '%{searchForAllInfo.SearchFor}%'
                            )
                            AND [ParentHierarchyIDs] LIKE '{hierarchyIDs}%'
                            ",
                        "ReqChapters"));

                    sqls.Add(new MyTuple<string, string>(
                        $@"
                            SELECT TOP 50 
                                [Title] AS F_Name, 
                                '{new ReqDocument().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"reqdocument"}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'ReqDocuments' AS F_TableName,

                                [Description] AS SearchIn01_, 
                                [Title] AS SearchIn02_
                            FROM [ReqDocuments]
                            WHERE 
                            (
                               [ReqDocuments].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [ReqDocuments].[Title] LIKE '%{searchForAllInfo.SearchFor}%'
                            )
                            AND [ParentHierarchyIDs] LIKE '{hierarchyIDs}%'
                            ",
                        "ReqDocuments"));

                    // ReqFolders joins only when folders are enabled as well, giving two or three
                    // requirement queries.
                    if (reqFoldersEnabled)
                    {
                        sqls.Add(new MyTuple<string, string>(
                            $@"
                            SELECT TOP 50 
                                [Title] AS F_Name, 
                                '{new ReqFolder().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"reqfolder"}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'ReqFolders' AS F_TableName,

                                [Description] AS SearchIn01_, 
                                [Title] AS SearchIn02_
                            FROM [ReqFolders]
                            WHERE 
                            (
                               [ReqFolders].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [ReqFolders].[Title] LIKE '%{searchForAllInfo.SearchFor}%'
                            )
                            AND [ParentHierarchyIDs] LIKE '{hierarchyIDs}%'
                            ",
                            "ReqFolders"));
                    }
                }
            }

            // This block sits outside the if/else. EntireTree gets these queries after its test
            // queries. RequirementsTree, which takes neither branch above, gets only these two or
            // three. With reqEnabled off, RequirementsTree builds no queries and the search
            // reports nothing.
            if (reqEnabled)
            {
                if (searchForAllInfo.SearchIn == SearchForAllInWhat.EntireTree || searchForAllInfo.SearchIn == SearchForAllInWhat.RequirementsTree)
                {
                    // No hierarchy condition here: any chapter whose title or description matches
                    // qualifies, up to 50 rows.
                    sqls.Add(new MyTuple<string, string>(
                        $@"
                            SELECT TOP 50 
                                [Title] AS F_Name, 
                                '{new ReqChapter().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"reqchapter"}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'ReqChapters' AS F_TableName,

                                [Description] AS SearchIn01_, 
                                [Title] AS SearchIn02_
                            FROM [ReqChapters]
                            WHERE 
                            (
                               [ReqChapters].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [ReqChapters].[Title] LIKE '%{searchForAllInfo.SearchFor}%'
                            )",
                        "ReqChapters"));

                    sqls.Add(new MyTuple<string, string>(
                        $@"
                            SELECT TOP 50 
                                [Title] AS F_Name, 
                                '{new ReqDocument().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"reqdocument"}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'ReqDocuments' AS F_TableName,

                                [Description] AS SearchIn01_, 
                                [Title] AS SearchIn02_
                            FROM [ReqDocuments]
                            WHERE 
                            (
                               [ReqDocuments].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [ReqDocuments].[Title] LIKE '%{searchForAllInfo.SearchFor}%'
                            )",
                        "ReqDocuments"));

                    if (reqFoldersEnabled)
                    {
                        sqls.Add(new MyTuple<string, string>(
                            $@"
                            SELECT TOP 50 
                                [Title] AS F_Name, 
                                '{new ReqFolder().UserReadableObjectType}' AS F_UserReadableType, 
                                '{"reqfolder"}' AS F_ImageKey, 
                                [ID] AS F_ID, 
                                'ReqFolders' AS F_TableName,

                                [Description] AS SearchIn01_, 
                                [Title] AS SearchIn02_
                            FROM [ReqFolders]
                            WHERE 
                            (
                               [ReqFolders].[Description] LIKE '%{searchForAllInfo.SearchFor}%'
                            OR [ReqFolders].[Title] LIKE '%{searchForAllInfo.SearchFor}%'
                            )",
                            "ReqFolders"));
                    }
                }
            }

            // Stays null until the first query returns. If sqls is empty it stays null, and
            // fillTableToResultList reports no hits.
            System.Data.DataTable tableToMergeInto = null;

            // Called once, before the first query, so every query of this search runs after the
            // invalidation rather than between queries.
            proj.DataQuerier.CacheManager.InvalidateData();

            foreach (var sql in sqls)
            {
                // The cancel check runs before each query, so a cancellation requested mid-search
                // is noticed by the start of the next query.
                CancelHelper.CheckThrowCancel(bw);

                // prepareSql returns the text unchanged, and the untouched SQL string is also what
                // DataCacheInformation receives.
                DataTable table = proj.DataQuerier.ExecuteTable(
                    prepareSql(sql.Item1),
                    new DataCacheInformation(new[] { sql.Item1 }));

                // The first returned table, even one with no rows, becomes the merge target and
                // sets the starting schema; later tables are folded into it.
                if (tableToMergeInto == null)
                {
                    tableToMergeInto = table;
                }
                else
                {
                    mergeTables(tableToMergeInto, table);
                }
            }

            fillTableToResultList(bw, tableToMergeInto, originalSearchFor, searchForAllInfo);
        } // doSearchSubString

        //********************************************************************

        private static void mergeTables(DataTable tableToMergeInto, DataTable tableToMergeFrom)
        {
            // A null or empty source is skipped, so it adds neither rows nor columns to the
            // target.
            if (tableToMergeFrom != null && tableToMergeFrom.Rows.Count > 0)
            {
                // Merge(table, false) uses MissingSchemaAction.Add, so columns the target lacks
                // are added. For example, if the first table came from RunnableTestCaseResultItems
                // (only SearchIn01_), merging RunnableTestCases adds SearchIn02_ to SearchIn07_,
                // and the earlier rows hold DBNull there. With no primary key, incoming rows are
                // appended rather than matched to existing ones.
                tableToMergeInto.Merge(tableToMergeFrom, false);
            }
        } // mergeTables

        //********************************************************************

        private static string prepareSql(string sql)
        {
            // Returns its argument as is, so every query reaches ExecuteTable exactly as built.
            return sql;
        } // prepareSql

        //********************************************************************

        private static void fillTableToResultList(BackgroundWorker bw,
            DataTable table,
            string originalSearchFor,
            SearchForAllInfo searchForAllInfo)
        {
            // Pattern and options keep these defaults unless case-sensitive or whole-word search
            // is on. In that case the regex built below is never consulted.
            string rxPattern = String.Empty;
            RegexOptions rxOptions = RegexOptions.None;
            if (searchForAllInfo.SearchCaseSensitive || searchForAllInfo.SearchWholeWords)
            {
                // The pattern comes from originalSearchFor escaped by
                // StringHelper.EscapeRXPattern. With whole words on, \b on both sides requires a
                // word boundary at each end, so "log" matches "the log file" but not "catalog".
                rxPattern = searchForAllInfo.SearchWholeWords
                    ? $"\\b{StringHelper.EscapeRXPattern(originalSearchFor)}\\b"
                    : StringHelper.EscapeRXPattern(originalSearchFor);
                // Singleline is always set. IgnoreCase is added only when case sensitivity is off,
                // so a whole-word search alone still matches any case.
                rxOptions = searchForAllInfo.SearchCaseSensitive
                    ? RegexOptions.Singleline
                    : RegexOptions.Singleline | RegexOptions.IgnoreCase;
            }
            // Built once for the whole table rather than once per row.
            var regex = new Regex(rxPattern, rxOptions);

            if (table != null)
            {
                int i = 0;
                foreach (DataRow dataRow in table.AsEnumerable())
                {
                    // The counter is tested before it is incremented, so the cancel check runs on
                    // rows 0, 10, 20 and so on, limiting its cost on large tables.
                    if (i++ % 10 == 0)
                    {
                        CancelHelper.CheckThrowCancel(bw);
                    }

                    // Every row starts as a hit because SQL LIKE already matched it; the regex can
                    // only remove rows, never add them.
                    bool isCandidate = true;
                    if (searchForAllInfo.SearchCaseSensitive || searchForAllInfo.SearchWholeWords)
                    {
                        string columnsConcated = String.Empty;

                        // Walks SearchIn01_ to SearchIn07_ and stops at the first name the table
                        // lacks. After merging, the table holds every column any query produced,
                        // so rows from narrower queries also read the extra columns, which hold
                        // DBNull.
                        for (int colIndex = 1; colIndex <= 7; colIndex++)
                        {
                            string colName = $"SearchIn{colIndex:00}_";
                            if (!table.Columns.Contains(colName))
                            {
                                break;
                            }
                            // Each value is prefixed with a space, so the columns "Foo" and "Bar"
                            // become " Foo Bar", and a whole word cannot be formed across two
                            // fields.
                            columnsConcated
                                += " "
                                + DBHelper.ReadFieldString(dataRow[colName]);
                        }

                        // A row is kept only if the joined text matches. Rows brought in only by a
                        // tag or by the numeric ID match have no matching text and are dropped
                        // here.
                        if (!regex.IsMatch(columnsConcated))
                        {
                            isCandidate = false;
                        }
                    }

                    if (isCandidate)
                    {
                        // Only F_ID, F_TableName, F_UserReadableType and F_ImageKey are copied;
                        // F_Name and the SearchInNN_ columns are not. The string fields are
                        // trimmed, with String.Empty as the fallback passed to ReadFieldString.
                        var item = new SearchForAllResultItem
                        {
                            ID = DBHelper.ReadFieldInteger(dataRow["F_ID"]),
                            TableName = DBHelper.ReadFieldString(dataRow["F_TableName"], String.Empty).Trim(),
                            UserReadableType = DBHelper.ReadFieldString(dataRow["F_UserReadableType"], String.Empty).Trim(),
                            ImageKey = DBHelper.ReadFieldString(dataRow["F_ImageKey"], String.Empty).Trim()
                        };
                        // Calculate runs before reporting, so the item is finished before it is
                        // handed to the worker.
                        item.Calculate();

                        // ReportProgress raises ProgressChanged with the item as UserState and a
                        // percentage of 0. Hits are sent one at a time, so the listener sees
                        // results as they are found, in query order.
                        bw.ReportProgress(0, item);
                    }
                }
            }
        } // fillTableToResultList

    } // class SearchForAllController

} // ns
