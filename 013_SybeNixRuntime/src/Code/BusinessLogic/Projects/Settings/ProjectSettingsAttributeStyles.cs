/*
 * Keeps, for each AttributeStyleFor value, the ID of a default attribute style in the project
 * settings and turns it back into a style through the project's attribute manager. The named
 * properties are fixed shortcuts over GetDefaultAttributeStyleFor and SetDefaultAttributeStyleFor.
 * All finds its kinds by reflection, so a new enum member appears there without changes here.
 * AttributesEnabled is a separate flag in the same settings.
 */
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
            // Stored under "AttributeStyles.AttributesEnabled"; reads as true while it has never
            // been set.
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
                // An enum's members are its public static fields. A member is skipped if it
                // carries any BrowsableAttribute at all, even Browsable(true), because only the
                // attribute's presence is checked.
                return typeof(AttributeStyleFor).GetFields(BindingFlags.Public | BindingFlags.Static)
                    .Where(field => field.GetCustomAttributes(typeof(BrowsableAttribute), false).Length == 0)
                    .Select(field => (AttributeStyleFor)field.GetValue(null))
                    .Select(styleFor => new ProjectSettingsAttributeStyle(styleFor, GetDefaultAttributeStyleFor(styleFor)))
                    .ToArray();
            }
            set
            {
                // Only the listed kinds are written; the others keep their stored default, and for
                // a kind listed twice the last entry wins.
                foreach (var item in value)
                {
                    SetDefaultAttributeStyleFor(item.StyleFor, item.StyleValue);
                }
            }
        }

        public AttributeStyle DefaultAttributeStyleForProjects
        {
            get { return GetDefaultAttributeStyleFor(AttributeStyleFor.Project); }
            set { SetDefaultAttributeStyleFor(AttributeStyleFor.Project, value); }
        }

        public AttributeStyle DefaultAttributeStyleForTestUnits
        {
            get { return GetDefaultAttributeStyleFor(AttributeStyleFor.TestUnit); }
            set { SetDefaultAttributeStyleFor(AttributeStyleFor.TestUnit, value); }
        }

        public AttributeStyle DefaultAttributeStyleForTestCases
        {
            get { return GetDefaultAttributeStyleFor(AttributeStyleFor.TestCase); }
            set { SetDefaultAttributeStyleFor(AttributeStyleFor.TestCase, value); }
        }

        public AttributeStyle DefaultAttributeStyleForTestContainers
        {
            get { return GetDefaultAttributeStyleFor(AttributeStyleFor.TestContainer); }
            set { SetDefaultAttributeStyleFor(AttributeStyleFor.TestContainer, value); }
        }

        public AttributeStyle DefaultAttributeStyleForTestPlans
        {
            get { return GetDefaultAttributeStyleFor(AttributeStyleFor.TestPlan); }
            set { SetDefaultAttributeStyleFor(AttributeStyleFor.TestPlan, value); }
        }

        public AttributeStyle DefaultAttributeStyleForPlannedTestUnits
        {
            get { return GetDefaultAttributeStyleFor(AttributeStyleFor.PlannedTestUnit); }
            set { SetDefaultAttributeStyleFor(AttributeStyleFor.PlannedTestUnit, value); }
        }

        public AttributeStyle DefaultAttributeStyleForPlannedTestCases
        {
            get { return GetDefaultAttributeStyleFor(AttributeStyleFor.PlannedTestCase); }
            set { SetDefaultAttributeStyleFor(AttributeStyleFor.PlannedTestCase, value); }
        }

        /// <summary>
        /// Reads and writes the TestRunResultItem key.
        /// </summary>
        public AttributeStyle DefaultAttributeStyleForPlannedTestCaseResultItems
        {
            get { return GetDefaultAttributeStyleFor(AttributeStyleFor.TestRunResultItem); }
            set { SetDefaultAttributeStyleFor(AttributeStyleFor.TestRunResultItem, value); }
        }

        public AttributeStyle DefaultAttributeStyleForUsers
        {
            get { return GetDefaultAttributeStyleFor(AttributeStyleFor.User); }
            set { SetDefaultAttributeStyleFor(AttributeStyleFor.User, value); }
        }

        public AttributeStyle GetDefaultAttributeStyleFor(AttributeStyleFor styleFor)
        {
            // An unset key reads as 0. Only a positive ID is looked up: a stored 12 returns
            // GetAttributeStyleByID(12), while 0 returns null.
            var id = _settings.GetValue(key(styleFor), 0);
            return id > 0 ? _project.AttributeManager.GetAttributeStyleByID(id) : null;
        }

        public void SetDefaultAttributeStyleFor(AttributeStyleFor styleFor, AttributeStyle style)
        {
            // A null or empty style is stored as 0, which the getter reads back as "no default".
            _settings.SetValue(key(styleFor), DBObjectBase.IsNullOrEmpty(style) ? 0 : style.ID);
        }

        private static string key(AttributeStyleFor styleFor)
        {
            // The enum member's name becomes part of the key, e.g.
            // "AttributeStyles.DefaultForTestCase". Renaming a member therefore loses the value
            // stored under the old name.
            return "AttributeStyles.DefaultFor" + styleFor;
        }
    }
}
