/*
 * Models a test case as a stored row of the TestCases table that sits under a test unit and owns
 * an ordered list of variants. Before the case is stored, the variants and tag text given to it
 * are kept in memory, and Store writes the case first, then those kept variants and tags. Once the
 * case is stored, it reads variants, attachments, tags and attributes through the project's
 * managers on every access instead of holding them. Load and Store(DataRow) map each property to a
 * column. Delete removes the variants, then the case's attributes, attachments and tags, and the
 * case last.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases
{
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using Ralvenor.VoyagerLibrary.Tools;
    using SybeNix.Runtime.Code.BusinessLogic.BugTracker;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessLogic.Attachments;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Code.BusinessLogic.Chaining;
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
    using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
    using SybeNix.Runtime.Code.BusinessLogic.Path;
    using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
    using SybeNix.Runtime.Code.BusinessLogic.Reviews;
    using SybeNix.Runtime.Code.BusinessLogic.Permissions;
    using SybeNix.Runtime.Code.BusinessLogic.Tags;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
    using SybeNix.Runtime.Properties;
    using Attribute = SybeNix.Runtime.Code.BusinessLogic.Attributes.Attribute;

    /// <summary>
    /// A test case of the library, in one test unit, with its variants (one of them primary).
    /// </summary>
    public class TestCase : OrderPositionExtendedDBObjectBase, IPermittableObject, IAttributeAware, IAttachmentAware, ITaggable, IChainElement, IReviewable, ITitle, IVisualPathProvider, IBugTrackerAware
    {
        /// <summary>
        /// Settings come from the test unit when the case has one, else from the project. The cast
        /// gives both sides of ?? a common type, and a null unit stays null through it.
        /// </summary>
        public IDynamicSettingsProvider ParentDynamicSettingsProvider => (IDynamicSettingsProvider)TestUnit ?? Project;

        public ReviewItemState ReviewState { get; set; }

        public int ReviewUserGroupID { get; set; }

        public int ReviewStarterUserID { get; set; }

        public string ReviewMostRecentComment { get; set; }

        /// <summary>
        /// Reviews and chains identify the case by its own ID and table name, the same key the
        /// store uses.
        /// </summary>
        public int ReviewItemID => ID;

        public string ReviewItemTableName => TableName;

        public string UserReadableReviewItemEditState => StringHelper.GetEnumDescription(ReviewState);

        /// <summary>
        /// Holds the variants added while the case is unstored. It is created on the first read of
        /// Variants, and Store consumes and clears it.
        /// </summary>
        private TestCaseVariantCollection _newVariants;

        /// <summary>
        /// The tags given to the case before it was stored, kept until it is stored.
        /// </summary>
        internal string NewTagsText { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string DescriptionRaw
        {
            get { return Description; }
            set { Description = value; }
        }

        public string TestStepsDescription { get; set; }

        public string PrerequisitesDescription { get; set; }

        public string ExpectedResultsDescription { get; set; }

        public int TestUnitID { get; set; }

        /// <summary>
        /// A quick test case is edited and run as rows of a grid.
        /// </summary>
        public bool IsQuick { get; set; }

        public int QuickStyleID { get; set; }

        /// <summary>
        /// The style whose fields make the columns of the case's quick grid.
        /// </summary>
        public QuickStyle QuickStyle
        {
            // An ID of zero or less gives null without asking the manager, and assigning null
            // stores 0, so the getter and setter agree.
            get { return QuickStyleID > 0 ? Project.QuickManager.GetQuickStyleByID(QuickStyleID) : null; }
            set { QuickStyleID = value?.ID ?? 0; }
        }

        public System.TimeSpan EstimatedDuration { get; set; }

        /// <summary>
        /// The test cases to be tested before this one.
        /// </summary>
        public int[] DependsUponTestCaseIDs { get; set; } = new int[0];

        public override string TableName => "TestCases";

        public override string ShortTableName => "TC";

        public override string UserReadableObjectType => Resources.TestCase_UserReadableObjectType;

        public TestUnit TestUnit
        {
            // The unit is looked up through the project on each read, so a changed TestUnitID
            // takes effect at once; 0 means no unit and gives null.
            get { return TestUnitID > 0 ? Project.TestUnitManager.GetTestUnitByID(TestUnitID) : null; }
            set { TestUnitID = value?.ID ?? 0; }
        }

        /// <summary>
        /// The stored variants; those of a case not stored yet are kept until it is stored.
        /// </summary>
        public TestCaseVariantCollection Variants =>
            IsNullOrEmpty(this)
                ? _newVariants ?? (_newVariants = new TestCaseVariantCollection())
                : Project.TestCaseManager.GetTestCaseVariantsByTestCase(this);

        /// <summary>
        /// Stores the variant as the case's, or keeps it until the case is stored.
        /// </summary>
        public void AddVariant(TestCaseVariant variant)
        {
            // The back reference is set in both branches, so the variant points at this case
            // whether it is kept or stored now.
            variant.TestCase = this;
            if (IsNullOrEmpty(this))
            {
                // For an unstored case Variants returns the in-memory list, so the variant lands
                // in the list that Store later writes.
                Variants.Add(variant);
            }
            else
            {
                // A stored case writes the variant at once, and no in-memory list is touched.
                variant.Store();
            }
        }

        /// <summary>
        /// The variant marked primary, else the first one; null when there is none.
        /// </summary>
        public TestCaseVariant PrimaryVariant
        {
            get
            {
                // For a stored case Variants queries the manager on each read, so it is read once
                // and both searches use the same collection. With variants A (not primary) and B
                // (primary), B is returned; with none primary, A is.
                var variants = Variants;
                return variants.FirstOrDefault(variant => variant.IsPrimary) ?? variants.FirstOrDefault();
            }
        }

        public bool HasMoreThanOneVariant => Variants.Count > 1;

        public bool IsEmpty => IsNullOrEmpty(this);

        public string TitleIntelligent =>
            string.IsNullOrEmpty(Title) ? string.Format(Resources.TestCase_TitleIntelligent_Untitled, ID) : Title;

        /// <summary>
        /// The path of the test unit the case stands in.
        /// </summary>
        public string VisualParentPath => TestUnit?.VisualPath ?? string.Empty;

        public string FullVisualParentPath => VisualParentPath;

        /// <summary>
        /// A test case has nothing below it that permissions could pass to.
        /// </summary>
        public bool AllowEntail => false;

        public ObjectPermissionCollection CumulatedEffectivePermissions =>
            Project.ObjectPermissionManager.GetCumulatedEffectivePermissions(this);

        public override IOrderPositionExtended ParentOrderPositionItem => TestUnit;

        /// <summary>
        /// The variants are the order-position children of the case, and the case itself is the
        /// only root item.
        /// </summary>
        public override IOrderPositionExtended[] ChildOrderPositionItems => Variants.Cast<IOrderPositionExtended>().ToArray();

        protected override IOrderPositionExtended[] RootOrderPositionItems => new IOrderPositionExtended[] { this };

        public override int ParentHierarchyItemID => TestUnitID;

        public override HierarchyRootType RootType => HierarchyRootType.TestUnitsAndCases;

        protected override void SetParent(IHierarchy parent)
        {
            // Only a TestUnit parent is taken; any other IHierarchy leaves TestUnitID unchanged.
            if (parent is TestUnit testUnit)
            {
                TestUnit = testUnit;
            }
        }

        public override void Store()
        {
            // The case is stored first, so the kept variants and tags are written against a stored
            // case.
            base.Store();
            var newVariants = _newVariants;
            // The field is cleared before the loop so that a second Store does not write the same
            // kept variants again, and later reads of Variants go to the manager.
            _newVariants = null;
            foreach (var variant in newVariants ?? new TestCaseVariantCollection())
            {
                // Variants added straight through the Variants collection never had their back
                // reference set, so it is set here for all of them.
                variant.TestCase = this;
                variant.Store();
            }

            // Null means no tag text was given; an empty string is still passed to
            // TagHelper.SetTags.
            if (NewTagsText != null)
            {
                TagHelper.SetTags(NewTagsText, this);
                NewTagsText = null;
            }
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            Title = DBHelper.ReadFieldString(row["Title"]);
            Description = DBHelper.ReadFieldString(row["Description"]);
            TestStepsDescription = DBHelper.ReadFieldString(row["TestStepsDescription"]);
            PrerequisitesDescription = DBHelper.ReadFieldString(row["PrerequisitesDescription"]);
            ExpectedResultsDescription = DBHelper.ReadFieldString(row["ExpectedResultsDescription"]);
            // The test unit ID is kept in the TestSuitID column.
            TestUnitID = DBHelper.ReadField(row["TestSuitID"], 0);
            IsQuick = DBHelper.ReadField(row["IsQuick"], false);
            QuickStyleID = DBHelper.ReadField(row["QuickStyleID"], 0);
            EstimatedDuration = System.TimeSpan.FromTicks(DBHelper.ReadField(row["EstimatedDuration"], 0L));
            // The IDs are kept as comma-joined text. "4,17" reads back as [4, 17], and empty
            // entries are skipped, so "" gives an empty array. A non-numeric entry makes int.Parse
            // throw.
            DependsUponTestCaseIDs = DBHelper.ReadFieldString(row["DependsUponTestCaseIDs"])
                .Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
            ReviewFields.Load(this, row);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["Title"] = DBHelper.WriteField(Title);
            row["Description"] = DBHelper.WriteField(Description);
            row["TestStepsDescription"] = DBHelper.WriteField(TestStepsDescription);
            row["PrerequisitesDescription"] = DBHelper.WriteField(PrerequisitesDescription);
            row["ExpectedResultsDescription"] = DBHelper.WriteField(ExpectedResultsDescription);
            row["TestSuitID"] = DBHelper.WriteField(TestUnitID);
            row["IsQuick"] = DBHelper.WriteField(IsQuick);
            row["QuickStyleID"] = DBHelper.WriteField(QuickStyleID);
            // Stored as a tick count, so 90 minutes is written as 54,000,000,000.
            row["EstimatedDuration"] = DBHelper.WriteField(EstimatedDuration.Ticks);
            row["DependsUponTestCaseIDs"] = DBHelper.WriteField(string.Join(",", DependsUponTestCaseIDs));
            ReviewFields.Store(this, row);
        }

        /// <summary>
        /// Deletes the case with its variants.
        /// </summary>
        public override void Delete()
        {
            // Variants are deleted before anything else, ahead of the case row they point to.
            foreach (var variant in Variants)
            {
                variant.Delete();
            }

            // This cleanup runs only when IsNullOrEmpty does not hold, that is, for a case that
            // has been stored.
            if (!IsNullOrEmpty(this))
            {
                Project.AttributeManager.GetAttributes(this).ForEach(attribute => attribute.Delete());
                Attachments.ForEach(attachment => attachment.Delete());
                Tags.ForEach(tag => tag.Delete());
                ChainingManager.ResetUniqueIDs(this, false);
            }

            // The case itself is removed last, after everything that hangs on it.
            base.Delete();
        }

        public override string ToString()
        {
            return TitleIntelligent;
        }

        /// <summary>
        /// Attributes take the test unit as parent, so a case without a unit has no attribute
        /// parent.
        /// </summary>
        public IAttributeAware AttributeParent => TestUnit;

        public AttributeCollection CumulatedEffectiveAttributes => Project.AttributeManager.GetCumulatedAttributes(this);

        /// <summary>
        /// Each get or set builds a new AttributeStyleDefaultController, so nothing is cached on
        /// the case.
        /// </summary>
        public AttributeStyle DefaultAttributeStyleForChildElements
        {
            get { return new AttributeStyleDefaultController(Project).GetDefaultAttributeStyleForChildElements(this); }
            set { new AttributeStyleDefaultController(Project).SetDefaultAttributeStyleForChildElements(this, value); }
        }

        public AttributeStyle EffectiveDefaulAttributeStyleForThisElement =>
            new AttributeStyleDefaultController(Project).GetEffectiveDefaultAttributeStyle(this, AttributeStyleFor.TestCase);

        public AttachmentCollection Attachments => Project.AttachmentManager.GetAttachments(this);

        public TagCollection Tags => TagHelper.GetTags(this);

        public int ChainItemID => ID;

        public string ChainItemTableName => TableName;

        public string ChainItemName => Title;

        public string ChainItemUserReadableType => UserReadableObjectType;

        public string ChainItemVisualParentPath => VisualParentPath;

        /// <summary>
        /// A test case has no status of its own beside its review state.
        /// </summary>
        public string ChainItemCustomStatus => null;

        /// <summary>
        /// A case can be hot-linked only while it sits in a test unit.
        /// </summary>
        public bool IsHotLinkable => TestUnit != null;

        /// <summary>
        /// The value of the named attribute, the case's own or inherited, else the default.
        /// </summary>
        public object GetAttributeValueOrDefault(string name, object defaultValue) =>
            Project.AttributeManager.GetCumulatedAttributeValue(this, name) ?? defaultValue;

        /// <summary>
        /// Both GetAttribute overloads hand the lookup to the project's attribute manager, with
        /// this case as owner.
        /// </summary>
        public Attribute GetAttribute(AttributeStyleField field) => Project.AttributeManager.GetAttribute(this, field);

        public Attribute GetAttribute(string name, AttributeStyleField field) => Project.AttributeManager.GetAttribute(this, name, field);
    }
}
