namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants
{
    using System;
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Base;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// A row of one of the test variant tables, written whole by Store().
    /// </summary>
    public abstract class TestVariantsObjectBase : DBObjectBase
    {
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
            StoreRow(row =>
            {
                if (options?.SetModifyUserAndDate ?? true)
                {
                    DateModified = DateTime.Now;
                }

                row["DateModified"] = DBHelper.WriteField(DateModified);
            });

            base.Store();
        }

        public bool IsEmpty => IsNullOrEmpty(this);
    }
}
