namespace SybeNix.Runtime.Code.BusinessLogic.Attributes
{
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    /// <summary>
    /// An object that carries attributes; it inherits those of its attribute parent.
    /// </summary>
    public interface IAttributeAware
    {
        Project Project { get; }

        /// <summary>
        /// Names the object among all objects of the project (see AttributeManager.GetObjectHash).
        /// </summary>
        string Hash { get; }

        IAttributeAware AttributeParent { get; }

        AttributeCollection CumulatedEffectiveAttributes { get; }

        /// <summary>
        /// The style the child elements get by default; null leaves it to the parents and the project.
        /// </summary>
        AttributeStyle DefaultAttributeStyleForChildElements { get; set; }

        /// <summary>
        /// The style whose fields new attributes of this element are offered from.
        /// </summary>
        AttributeStyle EffectiveDefaulAttributeStyleForThisElement { get; }

        Attribute GetAttribute(AttributeStyleField field);

        Attribute GetAttribute(string name, AttributeStyleField field);
    }
}
