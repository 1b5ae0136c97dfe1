/*
 * Maps one tag row of the TAGS table. Load reads the owner's table name, the owner's ID and the
 * text, and Store writes them back through an updater that selects the row by ID. OwningType and
 * OwningID together point at the tagged object, and the text is kept in a column named Tag rather
 * than Text.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Tags
{
    using System;
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessObjects.Base;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// One tag of an object, e.g. "smoke".
    /// </summary>
    public class Tag : DBObjectBase
    {
        /// <summary>
        /// The table name of the tagged object.
        /// </summary>
        public string OwningType { get; set; }

        public int OwningID { get; set; }

        public string Text { get; set; }

        public override string TableName => "TAGS";

        public override string ShortTableName => "TAG";

        public override string UserReadableObjectType => Resources.Tag_UserReadableObjectType;

        public override void Load(DataRow row)
        {
            base.Load(row);
            OwningType = DBHelper.ReadFieldString(row["OwningType"]);
            OwningID = DBHelper.ReadField(row["OwningID"], 0);
            Text = DBHelper.ReadFieldString(row["Tag"]);
        }

        public override void Store()
        {
            // Selects the row with this ID, fills it through Store(DataRow) and updates the table;
            // the base Store runs only after the updater has been disposed.
            var querier = Project.DataQuerier;
            using (var updater = querier.CreateUpdater())
            {
                updater.Open(new DataCacheInformation(TableName), "SELECT * FROM [TAGS] WHERE [ID]=@ID",
                    querier.CreateParameterCollection(querier.CreateParameter("@ID", ID)));
                Store(updater.CheckGetOrAddNewRow());
                updater.Update(ref _id, TableName);
            }

            base.Store();
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            // Every write stamps the current local time, so DateModified changes even when no
            // other field did.
            DateModified = DateTime.Now;
            row["DateModified"] = DBHelper.WriteField(DateModified);
            row["OwningType"] = DBHelper.WriteField(OwningType);
            row["OwningID"] = DBHelper.WriteField(OwningID);
            row["Tag"] = DBHelper.WriteField(Text);
        }
    }
}
