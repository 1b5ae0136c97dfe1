/*
 * Loads a Word template, or starts from a blank document when no existing template file is given,
 * and mail-merges one or two DataTables into it. It then saves the result as a PDF in the temp
 * folder. The helper registers itself as the merge's field callback. Fields whose name starts with
 * GetElementByID are resolved by loading the named entity by id from the current project and
 * reading one public property through reflection. That value, or a red error text when any step
 * fails, is inserted as HTML at the field's position. The region merge runs before the plain
 * merge.
 */
using System;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Data;

using ZetaLongPaths;

using Aspose.Words;
using Aspose.Words.Reporting;

using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Logging;

using SybeNix.Runtime.Code.BusinessLogic.Base;

using SybeNix.Main.AppHost;
using SybeNix.Main.Print;
using SybeNix.Main.Properties;

namespace SybeNix.Main.MailMerge {
    internal class WordMailMergeHelper : IFieldMergingCallback {
        /// <summary>
        /// Group 1 is the entity name inside single quotes, group 2 the decimal id and group 3 the
        /// property text after the dot. Example: "GetElementById('BugTracker_65', 57).NTankString"
        /// gives 'BugTracker_65', '57' and 'NTankString'; IgnoreCase lets "ById" match "ByID".
        /// </summary>
        private const string GetElementbyidRXPattern = @"\bGetElementByID\s*\(\s*'([^']+)'\s*,\s*(\d+)\s*\)\s*\.\s*([^\b]+)\b";

        private readonly DataTable _tableForExecute;
        private readonly DataTable _tableForExecuteWithRegions;
        private readonly ZlpFileInfo _templateWordFilePath;

        public WordMailMergeHelper(ZlpFileInfo templateWordFilePath, DataTable tableForExecute, DataTable tableForExecuteWithRegions) {
            this._templateWordFilePath = templateWordFilePath;
            this._tableForExecute = tableForExecute;
            this._tableForExecuteWithRegions = tableForExecuteWithRegions;
        }

        /// <summary>
        /// Generates the Word document and exports it as a PDF.
        /// </summary>
        /// <returns>Path of temporary PDF file when all went fine, else throws an exception.</returns>
        public ZlpFileInfo GeneratePdfFile() {
            LogCentral.Current.LogInfo(string.Format("Generating Word document with Aspose.Words, version '{0}'.", typeof(Document).Assembly.GetName().Version));

            Document doc;

            // A null path and a path to a missing file both fall back to an empty Document. The
            // merge then finds no fields and the PDF is blank.
            if (this._templateWordFilePath != null && this._templateWordFilePath.Exists) {
                LogCentral.Current.LogInfo(string.Format("About to generate Word document with template file '{0}'.", this._templateWordFilePath));
                doc = new Document(this._templateWordFilePath.FullName);
            }
            else {
                LogCentral.Current.LogInfo(string.Format("About to generate Word document without a template file."));
                doc = new Document();
            }

            this.doGenerateWordDocument(doc);

            var tempPdfFileInfo = new ZlpFileInfo(ZlpPathHelper.Combine(System.IO.Path.GetTempPath(), PrintWithInternetExplorerForm.CurrentDateAsFileName + ".pdf"));

            LogCentral.Current.LogInfo(string.Format("About to write Adobe PDF document to file path '{0}'.", tempPdfFileInfo));
            ZlpSafeFileOperations.SafeDeleteFile(tempPdfFileInfo.FullName);

            // Aspose.Words chooses the save format from the file extension, so the ".pdf" name is
            // what makes this a PDF.
            doc.Save(tempPdfFileInfo.FullName);

            return tempPdfFileInfo;
        }

        /// <summary>
        /// Mail-merges data into a Word document (docx).
        /// </summary>
        /// <param name="doc">The Word object-model.</param>
        private void doGenerateWordDocument(Document doc) {
            // The callback must be attached before either Execute call. Otherwise GetElementByID
            // fields would be merged as ordinary column fields.
            doc.MailMerge.FieldMergingCallback = this;
            // The |= keeps any cleanup options already set and adds paragraph removal for fields
            // that merge to nothing.
            doc.MailMerge.CleanupOptions |= MailMergeCleanupOptions.RemoveEmptyParagraphs;

            // Either table may be null, and that merge step is then skipped. If both are null, the
            // document is saved without any merge.
            if (this._tableForExecuteWithRegions != null) {
                doc.MailMerge.ExecuteWithRegions(this._tableForExecuteWithRegions);
            }

            if (this._tableForExecute != null) {
                doc.MailMerge.Execute(this._tableForExecute);
            }
        }

        void IFieldMergingCallback.FieldMerging(FieldMergingArgs e) {
            // The prefix test is case-insensitive because both sides are lowered. All other field
            // names pass through untouched to the normal merge.
            if (e.DocumentFieldName.ToLowerInvariant().StartsWith("GetElementByID".ToLowerInvariant())) {
                // This error text stays in place unless every later check passes: the regex
                // matches, the id is above zero, the entity loads and the property exists and is
                // readable.
                var data = string.Format("<font color=red><b>{0}</b></font>", Resources.SR_MailMergeHelper_mailMergeMergeField_FieldCouldNotBeLocated);

                var match = Regex.Match(e.DocumentFieldName, GetElementbyidRXPattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);

                // For this pattern Groups.Count is 4, the whole match plus the three capture
                // groups.
                if (match.Success && match.Groups.Count == 4) {
                    var entityName = match.Groups[1].Value;
                    var id = ConvertHelper.ToInt32(match.Groups[2].Value);
                    var property = match.Groups[3].Value;

                    if (!string.IsNullOrEmpty(entityName) && id > 0 && !string.IsNullOrEmpty(property)) {
                        var entity = MainHost.Current.CurrentProject.LoadDynamicDBObject(id, entityName);

                        if (entity != null) {
                            // The Static flag also admits public static properties. GetValue
                            // ignores the entity argument for those.
                            var pi = entity.GetType().GetProperty(property, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);

                            if (pi != null && pi.CanRead) {
                                data = ConvertHelper.ToString(pi.GetValue(entity, null), string.Empty);
                            }
                        }
                    }
                }

                // Example: GetElementById('BugTracker_65', 57).NTankString

                var b = new DocumentBuilder(e.Document);
                // The builder moves to the field and inserts the HTML there. Setting e.Text to
                // empty keeps the merge from writing any further value into that field.
                b.MoveToMergeField(e.DocumentFieldName);
                b.InsertHtml(data);

                e.Text = string.Empty;
            }
        }

        /// <summary>
        /// Image fields get no special handling from this callback.
        /// </summary>
        void IFieldMergingCallback.ImageFieldMerging(ImageFieldMergingArgs args) {
            // Do nothing.
        }
    }
}
