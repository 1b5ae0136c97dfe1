/*
 * Models one folder in a tree of test units. The tree is kept in the database as a parent ID, and
 * a missing parent marks a root. Parent and child links are not held in memory but are looked up
 * through the project's managers on each access, so VisualPath and the effective defaults climb
 * the tree one lookup per level. A default test variant preset passes down only where the parent
 * allows it, while a default quick style always falls back to the parent and then to the project.
 * Delete works depth first, removing child units, attributes, attachments and test cases before
 * the unit's own row.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Common.Collections;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Attachments;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
    using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
    using SybeNix.Runtime.Code.BusinessLogic.Path;
    using SybeNix.Runtime.Code.BusinessLogic.Permissions;
    using SybeNix.Runtime.Code.BusinessLogic.Quicks.Styles;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestVariants;
    using SybeNix.Runtime.Properties;
    using Attribute = SybeNix.Runtime.Code.BusinessLogic.Attributes.Attribute;

    /// <summary>
    /// A test unit (a folder of the test case library): child test units first, then its test
    /// cases. Root units have no parent.
    /// </summary>
    public class TestUnit : OrderPositionExtendedDBObjectBase, IDynamicSettingsProvider, IPermittableObject, IAttributeAware, IAttachmentAware, ITitle, IVisualPathProvider, IQuickStyleDefaultAware
    {
        /// <summary>
        /// A root unit hands dynamic settings questions to the project, and any other unit hands
        /// them to its parent.
        /// </summary>
        public IDynamicSettingsProvider ParentDynamicSettingsProvider => (IDynamicSettingsProvider)Parent ?? Project;

        public string Title { get; set; }

        public string Description { get; set; }

        public string DescriptionRaw
        {
            get { return Description; }
            set { Description = value; }
        }

        public int ParentTestUnitID { get; set; }

        public int DefaultTestVariantPresetID { get; set; }

        /// <summary>
        /// Whether the units below take this unit's default preset when they have none.
        /// </summary>
        public bool EntailDefaultTestVariantPreset { get; set; }

        public TestVariantPreset DefaultTestVariantPreset
        {
            // An ID of 0 or less means the unit has no preset of its own, and no lookup is made.
            get { return DefaultTestVariantPresetID > 0 ? Project.TestVariantManager.GetTestVariantPresetByID(DefaultTestVariantPresetID) : null; }
            set { DefaultTestVariantPresetID = value?.ID ?? 0; }
        }

        /// <summary>
        /// The unit's own default preset, else the one its parent passes down.
        /// </summary>
        public TestVariantPreset EffectiveDefaultTestVariantPreset
        {
            get
            {
                // Parent is read once here because each read is a manager lookup.
                var parent = Parent;
                // The unit's own preset comes first. Otherwise the parent's effective preset is
                // used, but only when the parent's entail flag is set, and that preset may come
                // from further up. For example, take a root R with preset P and the flag set, and
                // a child C without a preset: C yields P. If R's flag is false, C yields null even
                // though R has P.
                return DefaultTestVariantPreset ??
                       (parent != null && parent.EntailDefaultTestVariantPreset ? parent.EffectiveDefaultTestVariantPreset : null);
            }
        }

        public int DefaultQuickStyleID { get; set; }

        public QuickStyle DefaultQuickStyleForNewTestCases
        {
            get { return DefaultQuickStyleID > 0 ? Project.QuickManager.GetQuickStyleByID(DefaultQuickStyleID) : null; }
            set { DefaultQuickStyleID = value?.ID ?? 0; }
        }

        /// <summary>
        /// The unit's own default quick style, else its parent's, else the project's.
        /// </summary>
        public QuickStyle EffectiveDefaultQuickStyleForNewTestCases =>
            DefaultQuickStyleForNewTestCases ?? ((IQuickStyleDefaultAware)Parent ?? Project).EffectiveDefaultQuickStyleForNewTestCases;

        public override string TableName => "TestSuits";

        public override string ShortTableName => "TS";

        public override string UserReadableObjectType => Resources.TestUnit_UserReadableObjectType;

        /// <summary>
        /// The parent unit, null for a root unit.
        /// </summary>
        public TestUnit Parent
        {
            // A ParentTestUnitID of 0 or less means a root unit, and no lookup is made.
            get { return ParentTestUnitID > 0 ? Project.TestUnitManager.GetTestUnitByID(ParentTestUnitID) : null; }
            set { ParentTestUnitID = value?.ID ?? 0; }
        }

        public TestUnitCollection ChildTestUnits => Project.TestUnitManager.GetChildTestUnits(this);

        public TestCaseCollection ChildTestCases => Project.TestCaseManager.GetTestCasesByTestUnit(this);

        /// <summary>
        /// Counts with a query instead of loading the children. When IsNullOrEmpty is true, it
        /// returns false without asking the manager.
        /// </summary>
        public bool HasChildTestUnits => !IsNullOrEmpty(this) && Project.TestUnitManager.CountChildTestUnits(this) > 0;

        public bool HasChildTestCases => !IsNullOrEmpty(this) && Project.TestCaseManager.CountTestCasesByTestUnit(this) > 0;

        /// <summary>
        /// The titles from the root unit down to this one, e.g. "Login / Passwords".
        /// </summary>
        public string VisualPath => Parent == null ? Title : Parent.VisualPath + " / " + Title;

        /// <summary>
        /// Empty for a root unit. Otherwise it is the parent's full path; for example, a unit under
        /// a root called Login gives "Login". FullVisualParentPath returns the same text.
        /// </summary>
        public string VisualParentPath => Parent?.VisualPath ?? string.Empty;

        public string FullVisualParentPath => VisualParentPath;

        /// <summary>
        /// Untitled units fall back to the type name, so they still show a label.
        /// </summary>
        public string TitleIntelligent => string.IsNullOrEmpty(Title) ? UserReadableObjectType : Title;

        /// <summary>
        /// A tree of this unit with its child units and test cases below it.
        /// </summary>
        public ITree<TestUnitOrCaseOrVariantHolder> AsTree()
        {
            // This unit becomes the first node added to the new tree, and its whole subtree hangs
            // below it.
            var tree = NodeTree<TestUnitOrCaseOrVariantHolder>.NewTree();
            addTo(tree);
            return tree;
        }

        private void addTo(INode<TestUnitOrCaseOrVariantHolder> parentNode)
        {
            // Child units are added before test cases, and each child unit recurses. Test cases
            // are added as leaves, and their variants are not added.
            var node = parentNode.AddChild(new TestUnitOrCaseOrVariantHolder(this));
            foreach (var child in ChildTestUnits)
            {
                child.addTo(node);
            }

            foreach (var testCase in ChildTestCases)
            {
                node.AddChild(new TestUnitOrCaseOrVariantHolder(testCase));
            }
        }

        /// <summary>
        /// Permissions on a unit may pass down to what is below it.
        /// </summary>
        public bool AllowEntail => true;

        public ObjectPermissionCollection CumulatedEffectivePermissions =>
            Project.ObjectPermissionManager.GetCumulatedEffectivePermissions(this);

        public override IOrderPositionExtended ParentOrderPositionItem => Parent;

        /// <summary>
        /// Child units come before child test cases, the same order the tree uses. When
        /// IsNullOrEmpty is true, the unit has no children.
        /// </summary>
        public override IOrderPositionExtended[] ChildOrderPositionItems =>
            IsNullOrEmpty(this)
                ? new IOrderPositionExtended[0]
                : ChildTestUnits.Cast<IOrderPositionExtended>().Concat(ChildTestCases).ToArray();

        /// <summary>
        /// Every root unit of the project makes up the root set. A test case variant, by contrast,
        /// is its own only root item.
        /// </summary>
        protected override IOrderPositionExtended[] RootOrderPositionItems =>
            Project.TestUnitManager.GetRootTestUnits().Cast<IOrderPositionExtended>().ToArray();

        public override int ParentHierarchyItemID => ParentTestUnitID;

        public override HierarchyRootType RootType => HierarchyRootType.None;

        protected override void SetParent(IHierarchy parent)
        {
            // Anything other than a test unit, including null, sets the parent ID to 0 and makes
            // this unit a root.
            Parent = parent as TestUnit;
        }

        public override void Load(DataRow row)
        {
            base.Load(row);
            Title = DBHelper.ReadFieldString(row["Title"]);
            Description = DBHelper.ReadFieldString(row["Description"]);
            // The parent ID is kept in the ParentTestSuitID column.
            ParentTestUnitID = DBHelper.ReadField(row["ParentTestSuitID"], 0);
            DefaultTestVariantPresetID = DBHelper.ReadField(row["DefaultTestVariantPresetID"], 0);
            DefaultQuickStyleID = DBHelper.ReadField(row["DefaultQuickStyleID"], 0);
            EntailDefaultTestVariantPreset = DBHelper.ReadField(row["EntailDefaultTestVariantPreset"], false);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["Title"] = DBHelper.WriteField(Title);
            row["Description"] = DBHelper.WriteField(Description);
            // A root writes DBNull instead of 0, because the manager's root queries test this
            // column with IS NULL.
            row["ParentTestSuitID"] = ParentTestUnitID > 0 ? (object)ParentTestUnitID : System.DBNull.Value;
            row["DefaultTestVariantPresetID"] = DBHelper.WriteField(DefaultTestVariantPresetID);
            row["DefaultQuickStyleID"] = DBHelper.WriteField(DefaultQuickStyleID);
            row["EntailDefaultTestVariantPreset"] = DBHelper.WriteField(EntailDefaultTestVariantPreset);
        }

        /// <summary>
        /// Deletes the unit with its child units and its test cases.
        /// </summary>
        public override void Delete()
        {
            // Nothing is deleted when IsNullOrEmpty is true, so no lookups are made by an unset
            // ID.
            if (IsNullOrEmpty(this))
            {
                return;
            }

            // Child units go first and each deletes its own subtree, so the deepest units are
            // removed before their parents.
            foreach (var child in ChildTestUnits)
            {
                child.Delete();
            }

            // Attributes and attachments are removed before the test cases and before the unit's
            // own row.
            Project.AttributeManager.GetAttributes(this).ForEach(attribute => attribute.Delete());
            Attachments.ForEach(attachment => attachment.Delete());

            foreach (var testCase in ChildTestCases)
            {
                testCase.Delete();
            }

            base.Delete();
        }

        public override string ToString()
        {
            return Title;
        }

        /// <summary>
        /// Attributes are inherited along the same parent chain, and a root unit returns null here.
        /// </summary>
        public IAttributeAware AttributeParent => Parent;

        public AttributeCollection CumulatedEffectiveAttributes => Project.AttributeManager.GetCumulatedAttributes(this);

        public AttributeStyle DefaultAttributeStyleForChildElements
        {
            get { return new AttributeStyleDefaultController(Project).GetDefaultAttributeStyleForChildElements(this); }
            set { new AttributeStyleDefaultController(Project).SetDefaultAttributeStyleForChildElements(this, value); }
        }

        public AttributeStyle EffectiveDefaulAttributeStyleForThisElement =>
            new AttributeStyleDefaultController(Project).GetEffectiveDefaultAttributeStyle(this, AttributeStyleFor.TestUnit);

        public AttachmentCollection Attachments => Project.AttachmentManager.GetAttachments(this);

        public Attribute GetAttribute(AttributeStyleField field) => Project.AttributeManager.GetAttribute(this, field);

        public Attribute GetAttribute(string name, AttributeStyleField field) => Project.AttributeManager.GetAttribute(this, name, field);
    }
}
