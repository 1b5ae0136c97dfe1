namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    using System;
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// A row of one of the attribute tables, written whole by Store().
    /// </summary>
    public abstract class AttributesObjectBase : DBObjectBase
    {
        public override void Store()
        {
            var querier = Project.DataQuerier;
            using (var updater = querier.CreateUpdater())
            {
                updater.Open(new DataCacheInformation(TableName), string.Format("SELECT * FROM [{0}] WHERE [ID]=@ID", TableName),
                    querier.CreateParameterCollection(querier.CreateParameter("@ID", ID)));
                Store(updater.CheckGetOrAddNewRow());
                updater.Update(ref _id, TableName);
            }

            base.Store();
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            DateModified = DateTime.Now;
            row["DateModified"] = DBHelper.WriteField(DateModified);
        }
    }
}
