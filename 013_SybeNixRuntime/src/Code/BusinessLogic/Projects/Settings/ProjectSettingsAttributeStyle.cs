namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Settings
{
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;

    /// <summary>
    /// One row of the project's default attribute styles: the kind of element and its style
    /// (null for none).
    /// </summary>
    public class ProjectSettingsAttributeStyle
    {
        public ProjectSettingsAttributeStyle(AttributeStyleFor styleFor, AttributeStyle styleValue)
        {
            StyleFor = styleFor;
            StyleValue = styleValue;
        }

        public AttributeStyleFor StyleFor { get; }

        public AttributeStyle StyleValue { get; set; }
    }
}
