/*
 * Stores each review-state change as a row of ReviewItems tied to the reviewed item by ObjectType
 * and ObjectID, which is how ReviewController finds the history. Load reads every column with a
 * fallback value. Store writes through its own updater, optionally stamping DateModified, and then
 * calls the base Store.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Reviews
{
    using System;
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using Ralvenor.VoyagerLibrary.Data.Caching;
    using SybeNix.Runtime.Code.BusinessLogic.Base;
    using SybeNix.Runtime.Code.BusinessObjects.Base;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// One entry of a reviewable item's review history: the change of its review state, by whom
    /// and when.
    /// </summary>
    public class ReviewItem : DBObjectBase
    {
        public override string TableName => "ReviewItems";

        public override string ShortTableName => "RI";

        public override string UserReadableObjectType => Resources.ReviewItem_UserReadableObjectType;

        /// <summary>
        /// The ID of the reviewed item within the table named by ObjectType.
        /// </summary>
        public int ObjectID { get; set; }

        /// <summary>
        /// The table of the reviewed item (IReviewable.ReviewItemTableName).
        /// </summary>
        public string ObjectType { get; set; }

        public ReviewItemState PreviousReviewState { get; set; }

        public ReviewItemState ReviewState { get; set; }

        public string ReviewComment { get; set; }

        public DateTime ReviewDate { get; set; }

        public int ReviewUserID { get; set; }

        /// <summary>
        /// Missing values fall back to 0, empty, null or DateTime.MinValue, and both states are
        /// read as int and cast back.
        /// </summary>
        public override void Load(DataRow row)
        {
            base.Load(row);
            ObjectID = DBHelper.ReadField(row["ObjectID"], 0);
            ObjectType = DBHelper.ReadFieldString(row["ObjectType"]);
            PreviousReviewState = (ReviewItemState)DBHelper.ReadField(row["PreviousReviewState"], 0);
            ReviewState = (ReviewItemState)DBHelper.ReadField(row["ReviewState"], 0);
            ReviewComment = DBHelper.ReadField<string>(row["ReviewComment"], null);
            ReviewDate = DBHelper.ReadField(row["ReviewDate"], DateTime.MinValue);
            ReviewUserID = DBHelper.ReadField(row["ReviewUserID"], 0);
        }

        /// <summary>
        /// Forwards null options, which Store treats as setting the modification date.
        /// </summary>
        public override void Store()
        {
            Store((DBObjectStoreOptions)null);
        }

        public void Store(DBObjectStoreOptions options)
        {
            var q = Project.DataQuerier;
            using (var u = q.CreateUpdater())
            {
                // The updater is opened on the row with this item's ID, and Store(row) fills the
                // row returned by CheckGetOrAddNewRow.
                u.Open(new DataCacheInformation(TableName), "SELECT * FROM [ReviewItems] WHERE [ID]=@ID",
                    q.CreateParameterCollection(q.CreateParameter("@ID", ID)));
                var row = u.CheckGetOrAddNewRow();
                Store(row);
                // Null options or a null SetModifyUserAndDate both count as true; only
                // DateModified is set here, in local time.
                if (options?.SetModifyUserAndDate ?? true)
                {
                    DateModified = DateTime.Now;
                    row["DateModified"] = DBHelper.WriteField(DateModified);
                }

                // _id is passed by reference so Update can write the row's ID back to this object.
                u.Update(ref _id, TableName);
            }

            base.Store();
        }

        /// <summary>
        /// Calls the base first so its columns are filled before the review columns.
        /// </summary>
        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["ObjectID"] = DBHelper.WriteField(ObjectID);
            row["ObjectType"] = DBHelper.WriteField(ObjectType);
            row["PreviousReviewState"] = DBHelper.WriteField((int)PreviousReviewState);
            row["ReviewState"] = DBHelper.WriteField((int)ReviewState);
            row["ReviewComment"] = DBHelper.WriteField(ReviewComment);
            row["ReviewDate"] = DBHelper.WriteField(ReviewDate);
            row["ReviewUserID"] = DBHelper.WriteField(ReviewUserID);
        }
    }
}
