/*
 * Holds one variant of a test case and stores it together with the value it takes in each test
 * variant. The link to its case is kept both as an object and as an ID, so a variant can be built
 * under a case that is not stored yet. Store copies the case's ID in just before the row is
 * written, then writes the values collected while the variant had no row. Once the variant is
 * stored, values and quick rows are read through the project's test case manager. Delete removes
 * the values and quick rows before the variant's own row.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
    using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// One variant of a test case: its own steps, prerequisites and expected results.
    /// </summary>
    public class TestCaseVariant : OrderPositionExtendedDBObjectBase
    {
        /// <summary>
        /// The case set through TestCase. Store reads its ID again at write time, after the case
        /// may have been stored and given an ID.
        /// </summary>
        private TestCase _testCase;
        /// <summary>
        /// Values added while the variant is not stored yet. Store writes them and clears this
        /// field, so later reads go to the manager.
        /// </summary>
        private TestCaseVariantValueCollection _newValues;

        public int TestCaseID { get; set; }

        public bool IsPrimary { get; set; }

        public string TestStepsDescription { get; set; }

        public string PrerequisitesDescription { get; set; }

        public string ExpectedResultsDescription { get; set; }

        /// <summary>
        /// The Raw properties read and write the same strings as the plain description properties,
        /// and no conversion happens here.
        /// </summary>
        public string TestStepsDescriptionRaw
        {
            get { return TestStepsDescription; }
            set { TestStepsDescription = value; }
        }

        public string PrerequisitesDescriptionRaw
        {
            get { return PrerequisitesDescription; }
            set { PrerequisitesDescription = value; }
        }

        public string ExpectedResultsDescriptionRaw
        {
            get { return ExpectedResultsDescription; }
            set { ExpectedResultsDescription = value; }
        }

        public override string TableName => "TestCaseVariants";

        public override string ShortTableName => "TCV";

        public override string UserReadableObjectType => Resources.TestCaseVariant_UserReadableObjectType;

        /// <summary>
        /// The case of the variant; one set before the case is stored gives its ID when the
        /// variant is stored.
        /// </summary>
        public TestCase TestCase
        {
            // With no object held, an ID of 0 or less means no case and no lookup is made. For
            // example, a TestCaseID of 12 loads case 12 through the manager on every read.
            get { return _testCase ?? (TestCaseID > 0 ? Project.TestCaseManager.GetTestCaseByID(TestCaseID) : null); }
            set
            {
                _testCase = value;
                // Setting null clears the ID to 0. Otherwise the case's current ID is copied, and
                // Store takes it again from the object later.
                TestCaseID = value?.ID ?? 0;
            }
        }

        /// <summary>
        /// The stored values; those of a variant not stored yet are kept until it is stored.
        /// </summary>
        public TestCaseVariantValueCollection TestCaseVariantValues =>
            IsNullOrEmpty(this)
                ? _newValues ?? (_newValues = new TestCaseVariantValueCollection { TestCaseVariant = this })
                : Project.TestCaseManager.GetTestCaseVariantValues(this);

        /// <summary>
        /// As with the values, quick rows come from the manager only when IsNullOrEmpty is false.
        /// Otherwise each read returns a new empty collection, so rows added to it are not kept.
        /// </summary>
        public TestCaseQuickRowCollection QuickRows =>
            IsNullOrEmpty(this) ? new TestCaseQuickRowCollection() : Project.TestCaseManager.GetTestCaseQuickRows(this);

        /// <summary>
        /// Follows each case variant value to its test variant value and drops lookups that give
        /// null, so the result can be shorter than TestCaseVariantValues.
        /// </summary>
        public TestVariantValueCollection TestVariantValues =>
            new TestVariantValueCollection(TestCaseVariantValues.Select(value => value.TestVariantValue).Where(value => value != null));

        /// <summary>
        /// The owning case is the parent for ordering. A variant has no ordering children, and it
        /// is its own only root item.
        /// </summary>
        public override IOrderPositionExtended ParentOrderPositionItem => TestCase;

        public override IOrderPositionExtended[] ChildOrderPositionItems => new IOrderPositionExtended[0];

        protected override IOrderPositionExtended[] RootOrderPositionItems => new IOrderPositionExtended[] { this };

        public override int ParentHierarchyItemID => TestCaseID;

        public override HierarchyRootType RootType => HierarchyRootType.TestUnitRoot;

        protected override void SetParent(IHierarchy parent)
        {
            // A parent of any other type is ignored, and the current case stays in place.
            if (parent is TestCase testCase)
            {
                TestCase = testCase;
            }
        }

        public override void Store()
        {
            // Takes the case's ID now, because the case may have been stored after it was assigned
            // here.
            if (_testCase != null)
            {
                TestCaseID = _testCase.ID;
            }

            // The variant's own row is written first, so that it has an ID for the values below.
            base.Store();
            // The pending list is taken and cleared before the loop, so a second Store call does
            // not write the same values again.
            var newValues = _newValues;
            _newValues = null;
            foreach (var value in newValues ?? new TestCaseVariantValueCollection())
            {
                // Assigning the variant again lets each value pick up the ID this variant has
                // after being stored.
                value.TestCaseVariant = this;
                value.Store();
            }
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            // These column names match those written in Store(DataRow) below, so keep both in step
            // when adding a field.
            TestCaseID = DBHelper.ReadField(row["TestCaseID"], 0);
            IsPrimary = DBHelper.ReadField(row["IsPrimary"], false);
            TestStepsDescription = DBHelper.ReadFieldString(row["TestStepsDescription"]);
            PrerequisitesDescription = DBHelper.ReadFieldString(row["PrerequisitesDescription"]);
            ExpectedResultsDescription = DBHelper.ReadFieldString(row["ExpectedResultsDescription"]);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["TestCaseID"] = DBHelper.WriteField(TestCaseID);
            row["IsPrimary"] = DBHelper.WriteField(IsPrimary);
            row["TestStepsDescription"] = DBHelper.WriteField(TestStepsDescription);
            row["PrerequisitesDescription"] = DBHelper.WriteField(PrerequisitesDescription);
            row["ExpectedResultsDescription"] = DBHelper.WriteField(ExpectedResultsDescription);
        }

        /// <summary>
        /// Deletes the variant with its values.
        /// </summary>
        public override void Delete()
        {
            // Values and quick rows are deleted before the variant's own row, so none of them is
            // left pointing at a removed variant.
            foreach (var value in TestCaseVariantValues)
            {
                value.Delete();
            }

            foreach (var quickRow in QuickRows)
            {
                quickRow.Delete();
            }

            base.Delete();
        }

        public override string ToString()
        {
            return UserReadableObjectType;
        }

        public override List<KeyValuePair<string, string>> GetPropertyGridInformation()
        {
            // Adds a line for each of the variant's test variant values to the base object's
            // property grid lines.
            return TestVariantValue.AddPropertyGridInformation(base.GetPropertyGridInformation(), TestVariantValues);
        }
    }
}
