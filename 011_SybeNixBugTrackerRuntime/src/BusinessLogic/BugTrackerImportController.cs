/*
 * Pulls notes added in an external bug tracker back into planned test cases. For each stored
 * BugTrackerItem that passes a scope filter, it asks the tracker for that issue's notes. Notes
 * dated at or after the last check are appended to the linked planned test case's HTML
 * description, and both the test case and its result item are flagged and stored. The note count
 * and details go into a BugTrackerModificationResult, which is serialized into dynamic settings
 * together with the time of the check. GetLastCheckResult reads that result back later, and the
 * next run starts from the stored time.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using BugTrackerApi.Common;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Data;
using Ralvenor.VoyagerLibrary.Data.Base;
using Ralvenor.VoyagerLibrary.Data.Caching;
using Ralvenor.VoyagerLibrary.Tools;
using SybeNix.BugTrackerRuntime.BusinessObjects;
using SybeNix.BugTrackerRuntime.BusinessObjects.Settings.PropertyGridProvider;
using SybeNix.BugTrackerRuntime.Module;
using SybeNix.Runtime.Code.BusinessLogic.Attachments;
using SybeNix.Runtime.Code.BusinessObjects.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.ThreadPooling;

#endregion

namespace SybeNix.BugTrackerRuntime.BusinessLogic
{
    public class BugTrackerImportController
    {
        #region Constructors

        public BugTrackerImportController(Project project)
        {
            _project = project;
        }

        #endregion

        /// <summary>
        /// These two keys are written on each planned test case and result item that received at
        /// least one note: a true flag and the time of the import.
        /// </summary>
        public const string SettingsKeyImportedFromBugTracker = @"imported-from-bugtracker";
        public const string SettingsKeyBugTrackerImportDate = @"bugtracker-import-date";

        /// <summary>
        /// Holds the time of the last check for one settings object; the next run compares note
        /// dates against it.
        /// </summary>
        private const string SettingsKeyBugTrackerLastCheckForModifiedBugTrackerIssues =
            @"bugtracker-last-check-for-modified-bug-tracker-issues";

        /// <summary>
        /// Holds the XML that SerializeToString produced for the last check.
        /// </summary>
        private const string SettingsKeyBugTrackerLastCheckForModifiedBugTrackerIssuesResult =
            @"bugtracker-last-check-for-modified-bug-tracker-issues-result";

        private readonly Project _project;

        public BugTrackerModificationResult CheckForModifiedBugTrackerIssues(BugTrackerModuleBase bugTrackerModule,
                                                                             IWebProxy proxy,
                                                                             IAsynchronousCancel cancel)
        {
            // Uses the project's own settings, puts every item in scope and runs each tracker call
            // directly on the calling thread.
            return CheckForModifiedBugTrackerIssues(_project.Settings.DynamicSettings, item => true, bugTrackerModule,
                                                    proxy, action => action(), cancel);
        }

        /// <summary>
        /// Checks the items that inScope picks; the check date and result are kept in settings
        /// (the project's for a check of all items). Each tracker call runs through
        /// remoteActionRunner.
        /// </summary>
        protected BugTrackerModificationResult CheckForModifiedBugTrackerIssues(PersistentDynamicSettings settings,
                                                                                Func<BugTrackerItem, bool> inScope,
                                                                                BugTrackerModuleBase bugTrackerModule,
                                                                                IWebProxy proxy,
                                                                                Action<Action> remoteActionRunner,
                                                                                IAsynchronousCancel cancel)
        {
            var modificationResult = new BugTrackerModificationResult();

            // The stored time is read before the check, so this run uses the cut-off left by the
            // previous run.
            var lastCheckDate = ConvertHelper.ToDateTime(settings[SettingsKeyBugTrackerLastCheckForModifiedBugTrackerIssues]);
            doCheckForModifiedBugTrackerIssues(bugTrackerModule, proxy, remoteActionRunner, cancel, inScope,
                                               modificationResult, lastCheckDate);

            // Both entries are written only after the check returns, so a check that throws leaves
            // the previous time and result in place.
            settings[SettingsKeyBugTrackerLastCheckForModifiedBugTrackerIssuesResult] = modificationResult.SerializeToString();
            settings[SettingsKeyBugTrackerLastCheckForModifiedBugTrackerIssues] = DateTime.Now;

            return modificationResult;
        }

        public bool HasLastCheckResult
        {
            // Deserializes the stored XML on every read just to test it, so a malformed entry
            // makes this property throw as LoadXml does.
            get { return GetLastCheckResult() != null; }
        }

        public BugTrackerModificationResult GetLastCheckResult()
        {
            return GetLastCheckResult(_project.Settings.DynamicSettings);
        }

        /// <summary>
        /// An empty or missing entry reads back as null.
        /// </summary>
        protected static BugTrackerModificationResult GetLastCheckResult(PersistentDynamicSettings settings)
        {
            // The `as string` cast turns a value of any other type into null, which also reads
            // back as no result.
            var serialized = settings[SettingsKeyBugTrackerLastCheckForModifiedBugTrackerIssuesResult] as string;
            if (string.IsNullOrEmpty(serialized))
            {
                return null;
            }

            var modificationResult = new BugTrackerModificationResult();
            modificationResult.DeserializeFromString(serialized);
            return modificationResult;
        }



        private void doCheckForModifiedBugTrackerIssues(BugTrackerModuleBase bugTrackerModule, IWebProxy proxy,
                                                        Action<Action> remoteActionRunner, IAsynchronousCancel cancel,
                                                        Func<BugTrackerItem, bool> inScope,
                                                        BugTrackerModificationResult result, DateTime lastCheckDate)
        {
            string sqlItem1;

            IAdoNetQuerier querier = _project.DataQuerier;
            // The query returns every row of BugTrackerItems; the date cut-off is applied to each
            // note further down, not in SQL.
            sqlItem1 = "SELECT * \r\n" +
                       "\t\t\t\t\t\t\tFROM [BugTrackerItems]" +
                       "\r\n--\t\t\t\t\t\t\tWHERE [DateCreated]>=@D";
            IAdoNetParameterCollection parameters = _project.DataQuerier.CreateParameterCollection(
                _project.DataQuerier.CreateParameter("@D", lastCheckDate));
            DataTable dataTable = querier.ExecuteTable(sqlItem1, parameters,
                                                       new DataCacheInformation(new[] {"BugTrackerItems"}));
            // inScope filters only after loading, so rows out of scope are still read from the
            // database.
            var bugTrackerItems =
                new BugTrackerItemCollection(
                    DBObjectsManagerBase.LoadArrayFromTable<BugTrackerItem>(null, dataTable).Where(inScope));

            // With no item in scope, result.Items is left untouched, so a fresh result keeps Items
            // null and serializes with only the count.
            if (bugTrackerItems.Count > 0)
            {
                var items = new List<BugTrackerModificationResultItem>();

                foreach (BugTrackerItem bugTrackerItem in bugTrackerItems)
                {
                    // Cancellation is checked once per item and once per note, so a cancel takes
                    // effect between tracker calls, not during one.
                    AsynchronousCancelHelper.CheckThrowCancel(cancel);

                    PlannedTestCaseResultItem plannedTestCaseResultItem = bugTrackerItem.PlannedTestCaseResultItem;
                    PlannedTestCase plannedTestCase = plannedTestCaseResultItem == null
                                                          ? null
                                                          : plannedTestCaseResultItem.PlannedTestCase;
                    // Items that lack a result item or a planned test case are skipped without
                    // being counted.
                    if (plannedTestCaseResultItem != null && plannedTestCase != null)
                    {
                        // An API instance is built for each item from the module and that item's
                        // result item, so items can reach the tracker with different settings.
                        BugTrackerModuleBase.GetBugTrackerApiInstance(bugTrackerModule,
                                                                      plannedTestCaseResultItem, null, proxy,
                                                                      out BugTrackerApi.Common.BugTrackerApi btApi,
                                                                      out PlannedTestCaseResultItemPropertyGridProvider
                                                                          propertyGridProvider,
                                                                      out Dictionary<string, string>
                                                                          advancedSettings);

                        var info = new NoteQueryInformation {BugID = bugTrackerItem.IssueID};
                        NoteQueryResult[] noteQueryResults = null;
                        // The lambda writes to a captured local, so the runner must invoke it
                        // before returning; otherwise noteQueryResults is still null here and the
                        // issue counts as having no notes.
                        remoteActionRunner(() => noteQueryResults = btApi.GetNotesForIssue(info));

                        bool foundNotes = false;
                        if (noteQueryResults != null)
                        {
                            foreach (NoteQueryResult noteQueryResult in noteQueryResults)
                            {
                                AsynchronousCancelHelper.CheckThrowCancel(cancel);

                                // The comparison is inclusive: with a cut-off of 10:00, a note at
                                // 10:00 is imported and one at 09:59 is not.
                                if (noteQueryResult.Date >= lastCheckDate)
                                {
                                    string formattedOneBugTrackerNote =
                                        formatOneOneForDescription(noteQueryResult);

                                    // Each matching note appends its own HTML block in the order
                                    // the tracker returned them; the change is saved by Store
                                    // below.
                                    plannedTestCase.Description += formattedOneBugTrackerNote;

                                    var item = new BugTrackerModificationResultItem
                                                   {
                                                       BugTrackerDate = noteQueryResult.Date,
                                                       BugTrackerReporter = noteQueryResult.ReporterRealName,
                                                       BugTrackerText = noteQueryResult.NoteText,
                                                       PlannedTestCaseResultItemID =
                                                           plannedTestCaseResultItem.ID,
                                                       BugID = noteQueryResult.BugID
                                                   };
                                    items.Add(item);

                                    foundNotes = true;
                                    // Counts notes across all items, so after the loop it equals
                                    // the length of Items.
                                    result.ImportedNoteCount++;
                                }
                            }
                        }

                        if (foundNotes)
                        {
                            // DateTime.Now is read separately for the test case and the result
                            // item, so the two import dates can differ slightly.
                            plannedTestCase.DynamicSettings[SettingsKeyImportedFromBugTracker] = true;
                            plannedTestCase.DynamicSettings[SettingsKeyBugTrackerImportDate] = DateTime.Now;
                            plannedTestCase.Store();

                            plannedTestCaseResultItem.DynamicSettings[SettingsKeyImportedFromBugTracker] = true;
                            plannedTestCaseResultItem.DynamicSettings[SettingsKeyBugTrackerImportDate] = DateTime.Now;
                            plannedTestCaseResultItem.Store();
                        }
                    }
                }

                // Set whenever any item was in scope, even if it becomes an empty array because no
                // note passed the cut-off.
                result.Items = items.ToArray();
            }
        }

        /// <summary>
        /// Builds one HTML block per note: a bold paragraph with the date in the current culture's
        /// general short format and the HTML-encoded reporter name, then the note text passed
        /// through HtmlHelper.FormatMultiLine, each part ending with a line break.
        /// </summary>
        private static string formatOneOneForDescription(NoteQueryResult note)
        {
            var result = new StringBuilder();

            result.AppendLine(string.Format("<p><b>{0:g}, {1}:</b></p>", note.Date,
                                            WebUtility.HtmlEncode(note.ReporterRealName)));
            result.AppendLine(HtmlHelper.FormatMultiLine(note.NoteText));

            return result.ToString();
        }



    }
}
