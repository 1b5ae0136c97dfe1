namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
    using SybeNix.Runtime.Properties;

    /// <summary>
    /// One row of the quick grid of a test case variant: a step, with one cell per input field of
    /// the case's quick style.
    /// </summary>
    public class TestCaseQuickRow : AttributesObjectBase, IAttributeAware
    {
        private TestCaseVariant _variant;

        public int TestCaseVariantID { get; set; }

        public int OrderPosition { get; set; }

        public override string TableName => "TestCaseQuickRows";

        public override string ShortTableName => "TCQR";

        public override string UserReadableObjectType => Resources.TestCaseQuickRow_UserReadableObjectType;

        public TestCaseVariant Variant
        {
            get { return _variant ?? Project.TestCaseManager.GetTestCaseVariantByID(TestCaseVariantID); }
            set
            {
                _variant = value;
                TestCaseVariantID = value?.ID ?? 0;
            }
        }

        /// <summary>
        /// A row's attributes are its own and those its test case passes down.
        /// </summary>
        public IAttributeAware AttributeParent => Variant?.TestCase;

        public AttributeCollection CumulatedEffectiveAttributes => Project.AttributeManager.GetCumulatedAttributes(this);

        public AttributeStyle DefaultAttributeStyleForChildElements
        {
            get { return new AttributeStyleDefaultController(Project).GetDefaultAttributeStyleForChildElements(this); }
            set { new AttributeStyleDefaultController(Project).SetDefaultAttributeStyleForChildElements(this, value); }
        }

        public AttributeStyle EffectiveDefaulAttributeStyleForThisElement =>
            new AttributeStyleDefaultController(Project).GetEffectiveDefaultAttributeStyle(this, AttributeStyleFor.TestCase);

        public Attribute GetAttribute(AttributeStyleField field) => Project.AttributeManager.GetAttribute(this, field);

        public Attribute GetAttribute(string name, AttributeStyleField field) => Project.AttributeManager.GetAttribute(this, name, field);

        public TestCaseQuickCellCollection Cells => Project.TestCaseManager.GetTestCaseQuickCells(this);

        /// <summary>
        /// Stores an empty cell for each input field of the case's quick style that has none yet.
        /// </summary>
        public void EnsureCells()
        {
            var style = Variant?.TestCase?.QuickStyle;
            if (style == null)
            {
                return;
            }

            var cells = Cells;
            foreach (var field in style.Fields.Where(field => field.FieldMainType == QuickStyleFieldMainType.Step_Input &&
                                                              cells.GetCellForStyleField(field) == null))
            {
                var cell = Project.TestCaseManager.CreateNewTestCaseQuickCell();
                cell.TestCaseQuickRowID = ID;
                cell.QuickStyleFieldID = field.ID;
                cell.Store();
            }
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            TestCaseVariantID = DBHelper.ReadField(row["TestCaseVariantID"], 0);
            OrderPosition = DBHelper.ReadField(row["OrderPosition"], 0);
        }

        /// <summary>
        /// A row of a new test case's variant first stores the case, which stores its variants.
        /// </summary>
        public override void Store()
        {
            if (_variant != null && IsNullOrEmpty(_variant))
            {
                _variant.TestCase?.StoreIfEmpty();
            }

            base.Store();
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            if (_variant != null)
            {
                TestCaseVariantID = _variant.ID;
            }

            row["TestCaseVariantID"] = DBHelper.WriteField(TestCaseVariantID);
            row["OrderPosition"] = DBHelper.WriteField(OrderPosition);
        }

        /// <summary>
        /// Deletes the row with its cells.
        /// </summary>
        public override void Delete()
        {
            if (!IsNullOrEmpty(this))
            {
                foreach (var cell in Cells)
                {
                    cell.Delete();
                }
            }

            base.Delete();
        }
    }
}
