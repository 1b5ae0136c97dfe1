namespace SybeNix.Runtime.Code.BusinessLogic.Attachments
{
    using System.Data;
    using System.Globalization;
    using Ralvenor.VoyagerLibrary.Data;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessObjects.Base;
    using SybeNix.Runtime.Properties;
    using ZetaLongPaths;

    /// <summary>
    /// A file kept with an object (its owner: table and ID), stored in the project's attachments
    /// folder under its own ID.
    /// </summary>
    public class Attachment : DBObjectBase
    {
        public string OwnerTableName { get; set; }

        public int OwnerID { get; set; }

        public string FileName { get; set; }

        public string UserReadableName => FileName;

        public ZlpFileInfo FilePath =>
            Project.AttachmentsBaseFolderPath.CombineDirectory(ID.ToString(CultureInfo.InvariantCulture)).CombineFile(FileName);

        public override string TableName => "Attachments";

        public override string ShortTableName => "A";

        public override string UserReadableObjectType => Resources.Attachment_UserReadableObjectType;

        public override void Load(DataRow row)
        {
            base.Load(row);
            OwnerTableName = DBHelper.ReadFieldString(row["OwnerTableName"]);
            OwnerID = DBHelper.ReadField(row["OwnerID"], 0);
            FileName = DBHelper.ReadFieldString(row["FileName"]);
        }

        public override void Store()
        {
            var q = Project.DataQuerier;
            using (var u = q.CreateUpdater())
            {
                u.Open(new DataCacheInformation(TableName), "SELECT * FROM [Attachments] WHERE [ID]=@ID",
                    q.CreateParameterCollection(q.CreateParameter("@ID", ID)));
                Store(u.CheckGetOrAddNewRow());
                u.Update(ref _id, TableName);
            }
            base.Store();
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["OwnerTableName"] = DBHelper.WriteField(OwnerTableName);
            row["OwnerID"] = DBHelper.WriteField(OwnerID);
            row["FileName"] = DBHelper.WriteField(FileName);
        }
    }
}
