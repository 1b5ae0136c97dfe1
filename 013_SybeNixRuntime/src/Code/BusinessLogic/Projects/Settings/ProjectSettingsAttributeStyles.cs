namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Settings
{
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// The project's default attribute style for each kind of element, kept among its project
    /// settings as the style's ID.
    /// </summary>
    public class ProjectSettingsAttributeStyles
    {
        private readonly Project _project;
        private readonly ProjectSettings _settings;

        public ProjectSettingsAttributeStyles(Project project, ProjectSettings settings)
        {
            _project = project;
            _settings = settings;
        }

        public bool AttributesEnabled
        {
            get { return _settings.GetValue("AttributeStyles." + nameof(AttributesEnabled), true); }
            set { _settings.SetValue("AttributeStyles." + nameof(AttributesEnabled), value); }
        }

        /// <summary>
        /// One entry per kind of element that the user sets a default for.
        /// </summary>
        public ProjectSettingsAttributeStyle[] All
        {
            get
            {
                return typeof(AttributeStyleFor).GetFields(BindingFlags.Public | BindingFlags.Static)
                    .Where(field => field.GetCustomAttributes(typeof(BrowsableAttribute), false).Length == 0)
                    .Select(field => (AttributeStyleFor)field.GetValue(null))
                    .Select(styleFor => new ProjectSettingsAttributeStyle(styleFor, GetDefaultAttributeStyleFor(styleFor)))
                    .ToArray();
            }
            set
            {
                foreach (var item in value)
                {
                    SetDefaultAttributeStyleFor(item.StyleFor, item.StyleValue);
                }
            }
        }

        public AttributeStyle GetDefaultAttributeStyleFor(AttributeStyleFor styleFor)
        {
            var id = _settings.GetValue(key(styleFor), 0);
            return id > 0 ? _project.AttributeManager.GetAttributeStyleByID(id) : null;
        }

        public void SetDefaultAttributeStyleFor(AttributeStyleFor styleFor, AttributeStyle style)
        {
            _settings.SetValue(key(styleFor), DBObjectBase.IsNullOrEmpty(style) ? 0 : style.ID);
        }

        private static string key(AttributeStyleFor styleFor)
        {
            return "AttributeStyles.DefaultFor" + styleFor;
        }
    }
}
