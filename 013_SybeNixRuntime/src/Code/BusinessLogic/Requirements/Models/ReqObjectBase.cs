/*
 * Gives requirement folders, documents and chapters their shared Title and Description columns and
 * a slash-separated path built by walking up the order-position parents. It also reaches
 * permissions, attributes and attachments through the project's managers, asking them again on
 * every read so nothing is cached here. Delete clears an item's attributes and attachments before
 * the base removes the item itself, and Load and Store handle the two text columns after the base
 * columns.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Requirements.Models
{
    using System.Data;
    using System.Linq;
    using Ralvenor.VoyagerLibrary.Data;
    using SybeNix.Runtime.Code.BusinessLogic.Attachments;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Code.BusinessLogic.Hierarchy;
    using SybeNix.Runtime.Code.BusinessLogic.OrderPositions;
    using SybeNix.Runtime.Code.BusinessLogic.Permissions;
    using Attribute = SybeNix.Runtime.Code.BusinessLogic.Attributes.Attribute;

    /// <summary>
    /// What folders, documents and chapters of the requirements tree share: a title, a
    /// description and their place in the tree.
    /// </summary>
    public abstract class ReqObjectBase : OrderPositionExtendedDBObjectBase, IPermittableObject, IAttributeAware, IAttachmentAware, ITitle
    {
        public string Title { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Reads and writes the same value as Description; there is no separate raw storage.
        /// </summary>
        public string DescriptionRaw
        {
            get { return Description; }
            set { Description = value; }
        }

        /// <summary>
        /// An empty or null title falls back to the type name, so paths and ToString never show an
        /// empty segment.
        /// </summary>
        public string TitleIntelligent => string.IsNullOrEmpty(Title) ? UserReadableObjectType : Title;

        /// <summary>
        /// The titles from the root down to this item, e.g. "Specs / Login / 1 Passwords".
        /// </summary>
        public string VisualPath =>
            string.IsNullOrEmpty(VisualParentPath) ? TitleIntelligent : VisualParentPath + " / " + TitleIntelligent;

        /// <summary>
        /// Recurses through the VisualPath of each parent that is a ReqObjectBase and stops at the
        /// first parent that is not one, or at none, giving an empty string. For a chapter in
        /// document "Login" below a top folder "Specs", this yields "Specs / Login".
        /// </summary>
        public string VisualParentPath => (ParentOrderPositionItem as ReqObjectBase)?.VisualPath ?? string.Empty;

        /// <summary>
        /// Permissions on a folder, document or chapter pass down to what is below it.
        /// </summary>
        public bool AllowEntail => true;

        /// <summary>
        /// Computed anew by the project's permission manager on every read.
        /// </summary>
        public ObjectPermissionCollection CumulatedEffectivePermissions =>
            Project.ObjectPermissionManager.GetCumulatedEffectivePermissions(this);

        /// <summary>
        /// Attribute inheritance follows the same parent as the visual path; a parent that is not
        /// IAttributeAware gives null.
        /// </summary>
        public IAttributeAware AttributeParent => ParentOrderPositionItem as IAttributeAware;

        public AttributeCollection CumulatedEffectiveAttributes => Project.AttributeManager.GetCumulatedAttributes(this);

        public AttributeStyle DefaultAttributeStyleForChildElements
        {
            // Each get or set builds a new AttributeStyleDefaultController for the project, and
            // this object keeps no copy of the style.
            get { return new AttributeStyleDefaultController(Project).GetDefaultAttributeStyleForChildElements(this); }
            set { new AttributeStyleDefaultController(Project).SetDefaultAttributeStyleForChildElements(this, value); }
        }

        public AttributeStyle EffectiveDefaulAttributeStyleForThisElement =>
            new AttributeStyleDefaultController(Project).GetEffectiveDefaultAttributeStyle(this, AttributeStyleFor.ReqChapter);

        public AttachmentCollection Attachments => Project.AttachmentManager.GetAttachments(this);

        public Attribute GetAttribute(AttributeStyleField field) => Project.AttributeManager.GetAttribute(this, field);

        public Attribute GetAttribute(string name, AttributeStyleField field) => Project.AttributeManager.GetAttribute(this, name, field);

        /// <summary>
        /// Deletes the item with its attributes and attachments.
        /// </summary>
        public override void Delete()
        {
            if (IsNullOrEmpty(this))
            {
                return;
            }

            // Attributes and attachments are looked up through this item and deleted first;
            // base.Delete then removes the item itself.
            Project.AttributeManager.GetAttributes(this).ForEach(attribute => attribute.Delete());
            Attachments.ForEach(attachment => attachment.Delete());
            base.Delete();
        }

        public override HierarchyRootType RootType => HierarchyRootType.Requirments;

        protected RequirementsManager Manager => Project.RequirementsManager;

        /// <summary>
        /// Flattens several item arrays into one in the given order, e.g. [a, b] and [c] give [a,
        /// b, c]; nothing is dropped or reordered.
        /// </summary>
        protected static IOrderPositionExtended[] Items(params IOrderPositionExtended[][] lists)
        {
            return lists.SelectMany(list => list).ToArray();
        }

        /// <summary>
        /// The base columns load first, then Title and Description; Store below writes them in the
        /// same order.
        /// </summary>
        public override void Load(DataRow row)
        {
            base.Load(row);
            Title = DBHelper.ReadFieldString(row["Title"]);
            Description = DBHelper.ReadFieldString(row["Description"]);
        }

        protected override void Store(DataRow row)
        {
            base.Store(row);
            row["Title"] = DBHelper.WriteField(Title);
            row["Description"] = DBHelper.WriteField(Description);
        }

        protected static object WriteID(int id)
        {
            // Maps IDs of 0 or below to DBNull so an unset reference is written as NULL, e.g. 0
            // gives DBNull and 7 gives 7.
            return id > 0 ? (object)id : System.DBNull.Value;
        }

        public override string ToString()
        {
            return TitleIntelligent;
        }
    }
}
