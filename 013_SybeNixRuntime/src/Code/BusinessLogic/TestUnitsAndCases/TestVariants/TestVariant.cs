/*
 * Stores a test variant's title and order position and reaches its values through the project's
 * variant manager. Values are queried on every access, so ValuesCount runs a query too. When
 * IsNullOrEmpty is true, the variant gets an empty list instead. Delete removes every value before
 * the variant's own row.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants
{
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// A dimension in which test cases vary, e.g. "Browser", with its values.
    /// </summary>
    public class TestVariant : TestVariantsObjectBase
    {
        public string Title { get; set; }

        /// <summary>
        /// Name is a read-only alias of Title.
        /// </summary>
        public string Name => Title;

        public int OrderPosition { get; set; }

        public override string TableName => "TestVariants";

        public override string ShortTableName => "TV";

        public override string UserReadableObjectType => Resources.TestVariant_UserReadableObjectType;

        public TestVariantValueCollection Values =>
            IsNullOrEmpty(this) ? new TestVariantValueCollection() : Project.TestVariantManager.GetTestVariantValues(this);

        public int ValuesCount => Values.Count;

        public override void Load(DataRow row)
        {
            base.Load(row);
            Title = DBHelper.ReadFieldString(row["Title"]);
            OrderPosition = DBHelper.ReadField(row["OrderPosition"], 0);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["Title"] = DBHelper.WriteField(Title);
            row["OrderPosition"] = DBHelper.WriteField(OrderPosition);
        }

        /// <summary>
        /// Deletes the variant with its values.
        /// </summary>
        public override void Delete()
        {
            // Values go first, so none of them stays behind pointing at a deleted variant.
            foreach (var value in Values)
            {
                value.Delete();
            }

            base.Delete();
        }

        public override string ToString()
        {
            return Title;
        }
    }
}
