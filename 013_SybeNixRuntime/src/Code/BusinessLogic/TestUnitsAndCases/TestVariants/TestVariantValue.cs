/*
 * A test variant value row holds its title and the ID of its variant. Load and Store map these to
 * columns, and the TestVariant property resolves the ID through the project's manager. Deleting a
 * value first removes its rows from the test case variants' value table with direct SQL, then
 * invalidates that table in the application cache, and only then deletes its own row.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants
{
    using System.Linq;
    using System.Collections.Generic;
    using System.Data;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// One value of a test variant, e.g. "Firefox" of "Browser".
    /// </summary>
    public class TestVariantValue : TestVariantsObjectBase
    {
        public string Title { get; set; }

        public string Name => Title;

        public int TestVariantID { get; set; }

        public override string TableName => "TestVariantValues";

        public override string ShortTableName => "TVV";

        public override string UserReadableObjectType => Resources.TestVariantValue_UserReadableObjectType;

        public TestVariant TestVariant
        {
            get { return Project.TestVariantManager.GetTestVariantByID(TestVariantID); }
            set { TestVariantID = value?.ID ?? 0; }
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            Title = DBHelper.ReadFieldString(row["Title"]);
            TestVariantID = DBHelper.ReadField(row["TestVariantID"], 0);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["Title"] = DBHelper.WriteField(Title);
            row["TestVariantID"] = DBHelper.WriteField(TestVariantID);
        }

        /// <summary>
        /// Deletes the value and takes it from the test case variants that had it.
        /// </summary>
        public override void Delete()
        {
            // For an empty value (IsNullOrEmpty) the query and cache reset are skipped, but the
            // base delete still runs.
            if (!IsNullOrEmpty(this))
            {
                var querier = Project.DataQuerier;
                // The ID goes in as a parameter, not as text in the SQL. This removes every test
                // case variant's link to the value at once.
                querier.ExecuteNonQuery("DELETE FROM [TestCaseVariantValues] WHERE [TestVariantValueID]=@ID",
                    querier.CreateParameterCollection(querier.CreateParameter("@ID", ID)));
                // The rows were removed outside the object layer, so without this the cache could
                // still return them.
                Project.ApplicationCacheManager.Invalidate("TestCaseVariantValues");
            }

            base.Delete();
        }

        public override string ToString()
        {
            return Title;
        }

        /// <summary>
        /// Adds each value under the name of its test variant.
        /// </summary>
        internal static List<KeyValuePair<string, string>> AddPropertyGridInformation(List<KeyValuePair<string, string>> information, IEnumerable<TestVariantValue> values)
        {
            // A value whose variant cannot be found is listed under an empty name. For example,
            // Firefox of Browser gives the pair (Browser, Firefox). The list passed in is changed
            // and is also returned.
            information.AddRange(values.Select(value => new KeyValuePair<string, string>(value.TestVariant?.Name ?? string.Empty, value.Title)));
            return information;
        }
    }
}
