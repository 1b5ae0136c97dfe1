namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants
{
    using System;
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// A row of one of the test variant tables, written whole by Store().
    /// </summary>
    public abstract class TestVariantsObjectBase : DBObjectBase
    {
        public override void Store()
        {
            StoreRow();

            base.Store();
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            DateModified = DateTime.Now;
            row["DateModified"] = DBHelper.WriteField(DateModified);
        }

        public bool IsEmpty => IsNullOrEmpty(this);
    }
}
