namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common
{
    using System;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Common.Collections;
    using ZetaAsync;
    using SybeNix.Runtime.Code.BusinessLogic.Attachments;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
    using Attribute = SybeNix.Runtime.Code.BusinessLogic.Attributes.Attribute;

    /// <summary>
    /// A test container, plan, run, planned test unit or planned test case as it stands in the
    /// tree below the test plans root: its path is worked out from its parents, which are read
    /// through the IDs the object keeps. It has attributes (styled by its type, default styles
    /// inherited along the tree) and attachments.
    /// </summary>
    public abstract class TestPlansAndRunsHierarchyObjectBase : TestPlansAndRunsObjectBase, IHierarchy, IAttributeAware, IAttachmentAware
    {
        private string _parentHierarchyIDs;

        public int HierarchyItemID => ID;

        public string HierarchyItemTypeName => GetType().Name;

        public abstract IHierarchy ParentHierarchyItem { get; }

        public abstract IHierarchy[] ChildHierarchyItems { get; }

        public string ParentHierarchyIDs =>
            _parentHierarchyIDs ?? (_parentHierarchyIDs = HierarchyHelper.RecalculateParentHierarchyIDs(this));

        public int ParentHierarchyItemID => ParentHierarchyItem?.HierarchyItemID ?? 0;

        public HierarchyRootType RootType => HierarchyRootType.TestPlan;

        protected virtual bool ParticipatesInResultCumulation => true;

        bool IHierarchy.DoParticipateInResultCumulation => ParticipatesInResultCumulation;

        protected static IHierarchy[] Concat(params System.Collections.Generic.IEnumerable<IHierarchy>[] parts) =>
            parts.SelectMany(part => part).ToArray();

        /// <summary>
        /// Takes the given item as the new parent, where it can be one for this type.
        /// </summary>
        protected abstract void SetParent(IHierarchy parent);

        /// <summary>
        /// Which attribute styles apply to the element: the one of its type.
        /// </summary>
        protected virtual AttributeStyleFor AttributeStyleFor => (AttributeStyleFor)Enum.Parse(typeof(AttributeStyleFor), GetType().Name);

        public IAttributeAware AttributeParent => ParentHierarchyItem as IAttributeAware;

        public AttributeCollection CumulatedEffectiveAttributes => Project.AttributeManager.GetCumulatedAttributes(this);

        public AttributeStyle DefaultAttributeStyleForChildElements
        {
            get { return new AttributeStyleDefaultController(Project).GetDefaultAttributeStyleForChildElements(this); }
            set { new AttributeStyleDefaultController(Project).SetDefaultAttributeStyleForChildElements(this, value); }
        }

        public AttributeStyle EffectiveDefaulAttributeStyleForThisElement =>
            new AttributeStyleDefaultController(Project).GetEffectiveDefaultAttributeStyle(this, AttributeStyleFor);

        public AttachmentCollection Attachments => Project.AttachmentManager.GetAttachments(this);

        public Attribute GetAttribute(AttributeStyleField field) => Project.AttributeManager.GetAttribute(this, field);

        public Attribute GetAttribute(string name, AttributeStyleField field) => Project.AttributeManager.GetAttribute(this, name, field);

        /// <summary>
        /// Deletes the element with its attributes and attachments.
        /// </summary>
        public override void Delete()
        {
            if (!IsEmpty)
            {
                Project.AttributeManager.GetAttributes(this).ForEach(attribute => attribute.Delete());
                Attachments.ForEach(attachment => attachment.Delete());
            }

            base.Delete();
        }

        public void RecalculateParentHierarchyIDs()
        {
            _parentHierarchyIDs = HierarchyHelper.RecalculateParentHierarchyIDs(this);
        }

        /// <summary>
        /// Stores the new parent, then hands it on to everything below, so that each takes the
        /// plan and run of its new parent.
        /// </summary>
        public void SetAndStoreNewParent(IHierarchy parent, AsynchronousMode asynchronousMode)
        {
            SetParent(parent);
            Store();
            RecalculateParentHierarchyIDs();
            foreach (var child in ChildHierarchyItems)
            {
                child.SetAndStoreNewParent(this, asynchronousMode);
            }
        }
    }
}
