namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Base;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults.Cumulation;
    using SybeNix.Runtime.Code.BusinessObjects.Base;
    using ZetaAsync;

    /// <summary>
    /// Base of the objects of test plans and runs: one row each, written and read again by ID,
    /// with its order position. Not stored yet while its ID is 0 (IsEmpty).
    /// </summary>
    public abstract class TestPlansAndRunsObjectBase : DBObjectBase, IOrderPosition, IComparable
    {
        public int OrderPosition { get; set; }

        /// <summary>
        /// Siblings sort by their order positions, as moving them up or down sets these.
        /// </summary>
        public int CompareTo(object obj) => OrderPosition.CompareTo(((IOrderPosition)obj).OrderPosition);

        public void StoreOrderPosition(OrderPositionStoreInformation storeInformation)
        {
            Store();
        }

        public bool IsEmpty => ID <= 0;

        public override string ShortTableName => TableName;

        public override void Load(DataRow row)
        {
            base.Load(row);
            OrderPosition = DBHelper.ReadField(row["OrderPosition"], 0);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["OrderPosition"] = OrderPosition;
        }

        public override void Store()
        {
            Store((DBObjectStoreOptions)null);
        }

        /// <summary>
        /// Writes the row; the modification date is stamped unless the options say otherwise (then
        /// the object's own is written).
        /// </summary>
        public void Store(DBObjectStoreOptions options)
        {
            if (IsEmpty && OrderPosition <= 0)
            {
                OrderPosition = DBHelper.ReadField(Project.DataQuerier.ExecuteValue(
                    string.Format("SELECT MAX([OrderPosition]) FROM [{0}]", TableName), null), 0) + 1;
            }

            StoreRow(row =>
            {
                if (options?.SetModifyUserAndDate ?? true)
                {
                    DateModified = DateTime.Now;
                }

                row["DateModified"] = WriteDate(DateModified);
            });

            base.Store();
            Project.ApplicationCacheManager.Invalidate(TestResultCumulationCache.CacheName);
        }

        public override void Delete()
        {
            var project = Project;
            base.Delete();
            project.ApplicationCacheManager.Invalidate(TestResultCumulationCache.CacheName);
        }

        public void StoreIfEmpty()
        {
            if (IsEmpty)
            {
                Store();
            }
        }

        /// <summary>
        /// Reads the row again from the database; an object not stored yet stays as it is.
        /// </summary>
        public void Reload()
        {
            if (IsEmpty)
            {
                return;
            }

            var querier = Project.DataQuerier;
            var table = querier.ExecuteTable(string.Format("SELECT * FROM [{0}] WHERE [ID]=@ID", TableName),
                querier.CreateParameterCollection(querier.CreateParameter("@ID", ID)));
            var row = table.Rows.Cast<DataRow>().FirstOrDefault();
            if (row != null)
            {
                Load(row);
            }
        }

        /// <summary>
        /// Drops what the project's caches hold of this object's table.
        /// </summary>
        public void ClearRelatedDatabaseCaches()
        {
            Project.DataQuerier.CacheManager.InvalidateData(TableName);
            Project.ApplicationCacheManager.Invalidate(TableName);
        }

        protected static object WriteID(int id)
        {
            return id > 0 ? (object)id : DBNull.Value;
        }

        /// <summary>
        /// The parent path and the title joined by " / ".
        /// </summary>
        protected static string CombineVisualPath(string parentPath, string title)
        {
            return string.IsNullOrEmpty(parentPath) ? title : parentPath + " / " + title;
        }

        protected static Image ReadImage(object value)
        {
            var bytes = DBHelper.ReadField<byte[]>(value, null);
            return bytes == null || bytes.Length == 0 ? null : Image.FromStream(new MemoryStream(bytes));
        }

        /// <summary>
        /// The image as PNG bytes, DBNull for none.
        /// </summary>
        protected static object WriteImage(Image image)
        {
            if (image == null)
            {
                return DBNull.Value;
            }

            using (var stream = new MemoryStream())
            using (var bitmap = new Bitmap(image))
            {
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        protected static object WriteDate(DateTime date)
        {
            return date == DateTime.MinValue ? (object)DBNull.Value : date;
        }

        public override string ToString()
        {
            return UserReadableObjectType;
        }
    }
}
