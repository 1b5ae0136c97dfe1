/*
 * Represents one row of the Attachments table and finds the file behind it. A copied file lives
 * under attachments folder/object type/object ID and is named ID_file name, so the row needs its
 * ID before the file can be placed. A linked file is found by its stored full path. Load and Store
 * map the properties to and from the row's columns. Delete removes a copied file before removing
 * the row.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Attachments
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using Ralvenor.VoyagerLibrary.Tools;
    using SybeNix.Runtime.Code.BusinessObjects.Base;
    using SybeNix.Runtime.Properties;
    using ZetaLongPaths;

    /// <summary>
    /// A file attached to an object: a copy kept in the project's attachments folder, or a link
    /// to a file outside the project (dynamically linked).
    /// </summary>
    public class Attachment : DBObjectBase
    {
        /// <summary>
        /// The table name of the object the file is attached to.
        /// </summary>
        public string ObjectType { get; set; }

        /// <summary>
        /// ID of the object the file is attached to; together with ObjectType it identifies the
        /// owner.
        /// </summary>
        public int ObjectID { get; set; }

        /// <summary>
        /// The file's own name; for a copied file it is also part of the stored file's name.
        /// </summary>
        public string FileName { get; set; }

        public string UserReadableName { get; set; }

        public string Remarks { get; set; }

        public bool IsDynamicallyLinked { get; set; }

        /// <summary>
        /// The linked file's full path; empty for a copied file.
        /// </summary>
        public string LinkedFilePath { get; set; }

        public override string TableName => "Attachments";

        public override string ShortTableName => "ATT";

        public override string UserReadableObjectType => Resources.Attachment_UserReadableObjectType;

        /// <summary>
        /// Example: ID 7, FileName report.pdf, ObjectType Tasks and ObjectID 12 give the path
        /// attachments folder\Tasks\12\7_report.pdf. The ID prefix keeps two attachments with the
        /// same file name apart. A new ZlpFileInfo is built on each read.
        /// </summary>
        public ZlpFileInfo FilePath =>
            IsDynamicallyLinked
                ? new ZlpFileInfo(LinkedFilePath)
                : Project.AttachmentsBaseFolderPath.CombineDirectory(ObjectType, ObjectID.ToString(CultureInfo.InvariantCulture))
                    .CombineFile(string.Format(CultureInfo.InvariantCulture, "{0}_{1}", ID, FileName));

        /// <summary>
        /// Each file property below checks that the file exists first, so a missing file gives 0,
        /// an empty string or DateTime.MinValue instead of throwing.
        /// </summary>
        public bool FileExists => FilePath.Exists;

        public long FileSize => FileExists ? FilePath.Length : 0;

        public string PrintableFileSize => FileExists ? StringHelper.FormatFileSize(FileSize) : string.Empty;

        public DateTime FileChangeDate => FileExists ? FilePath.LastWriteTime : DateTime.MinValue;

        /// <summary>
        /// "g" is the current culture's short date plus short time pattern.
        /// </summary>
        public string FormattedFileChangeDate => FileExists ? FileChangeDate.ToString("g", CultureInfo.CurrentCulture) : string.Empty;

        /// <summary>
        /// The user-readable name, with the stored file's extension where it has none, made a
        /// valid file name.
        /// </summary>
        public string GetExportFileName()
        {
            // Example: UserReadableName "Spec" and FileName "spec.docx" give "Spec.docx". A blank
            // readable name uses FileName as it is.
            var name = string.IsNullOrWhiteSpace(UserReadableName) ? FileName : UserReadableName.Trim();
            if (string.IsNullOrEmpty(Path.GetExtension(name)))
            {
                name += Path.GetExtension(FileName);
            }

            // Every character that is not allowed in a file name becomes an underscore, so
            // "a/b.txt" becomes "a_b.txt".
            return new string(name.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());
        }

        public Attachment Clone()
        {
            // A shallow copy of every field, ID included, so the clone still refers to the same
            // row.
            return (Attachment)MemberwiseClone();
        }

        /// <summary>
        /// Copies only the attachment's own fields and leaves ID and the base data alone, so the
        /// target keeps its own identity and row.
        /// </summary>
        public void CopyFrom(Attachment source)
        {
            ObjectType = source.ObjectType;
            ObjectID = source.ObjectID;
            FileName = source.FileName;
            UserReadableName = source.UserReadableName;
            Remarks = source.Remarks;
            IsDynamicallyLinked = source.IsDynamicallyLinked;
            LinkedFilePath = source.LinkedFilePath;
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            ObjectType = DBHelper.ReadFieldString(row["ObjectType"]);
            ObjectID = DBHelper.ReadField(row["ObjectID"], 0);
            FileName = DBHelper.ReadFieldString(row["FileName"]);
            UserReadableName = DBHelper.ReadFieldString(row["UserReadableName"]);
            Remarks = DBHelper.ReadFieldString(row["Remarks"]);
            IsDynamicallyLinked = DBHelper.ReadField(row["IsDynamicallyLinked"], false);
            LinkedFilePath = DBHelper.ReadFieldString(row["LinkedFilePath"]);
        }

        public override void Store()
        {
            // Opens the row with this ID, or adds a new row when none matches, then fills it and
            // writes it back. Update takes _id by ref, so the update can set the ID, and a new
            // attachment needs that ID before its file path can be formed.
            var querier = Project.DataQuerier;
            using (var updater = querier.CreateUpdater())
            {
                updater.Open(new DataCacheInformation(TableName), "SELECT * FROM [Attachments] WHERE [ID]=@ID",
                    querier.CreateParameterCollection(querier.CreateParameter("@ID", ID)));
                Store(updater.CheckGetOrAddNewRow());
                updater.Update(ref _id, TableName);
            }

            base.Store();
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            // DateModified is set to the local time on every store.
            DateModified = DateTime.Now;
            row["DateModified"] = DBHelper.WriteField(DateModified);
            row["ObjectType"] = DBHelper.WriteField(ObjectType);
            row["ObjectID"] = DBHelper.WriteField(ObjectID);
            row["FileName"] = DBHelper.WriteField(FileName);
            row["UserReadableName"] = DBHelper.WriteField(UserReadableName);
            row["Remarks"] = DBHelper.WriteField(Remarks);
            row["IsDynamicallyLinked"] = DBHelper.WriteField(IsDynamicallyLinked);
            row["LinkedFilePath"] = DBHelper.WriteField(LinkedFilePath);
        }

        /// <summary>
        /// Deletes the row and the project's copy of the file; a linked file stays where it is.
        /// </summary>
        public override void Delete()
        {
            // A linked file is never deleted, because it lies outside the project. The
            // null-or-empty check skips an object that has no row.
            if (!IsNullOrEmpty(this) && !IsDynamicallyLinked && FileExists)
            {
                FilePath.Delete();
            }

            base.Delete();
        }
    }
}
