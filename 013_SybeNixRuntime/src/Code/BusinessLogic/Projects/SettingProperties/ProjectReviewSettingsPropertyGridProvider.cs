/*
 * Puts a project's review settings in a form a property grid can edit. Each property reads and
 * writes straight through to the project's current ReviewSettings, so nothing is cached here. The
 * nested converter turns the default user group into a drop-down of the project's groups.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.Projects.SettingProperties
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings.Review;

    /// <summary>
    /// The project's review settings as a property grid shows and edits them; each change goes
    /// straight into the project's settings, which their holder stores.
    /// </summary>
    public class ProjectReviewSettingsPropertyGridProvider
    {
        private readonly Project _project;

        public ProjectReviewSettingsPropertyGridProvider(Project project)
        {
            _project = project;
        }

        /// <summary>
        /// Resolved on every access, so the grid always works on whatever settings object the
        /// project holds at that moment.
        /// </summary>
        private ProjectReviewSettings settings => _project.Settings.ReviewSettings;

        [DisplayName("Enable review")]
        [Description("Whether test cases and requirement chapters go through review.")]
        public bool EnableReview
        {
            get { return settings.EnableReview; }
            set { settings.EnableReview = value; }
        }

        [DisplayName("Allow usage of unreviewed items")]
        [Description("Whether items that are not reviewed yet may be used in test plans and for creating test cases.")]
        public bool AllowUsageOfUnreviewedItems
        {
            get { return settings.AllowUsageOfUnreviewedItems; }
            set { settings.AllowUsageOfUnreviewedItems = value; }
        }

        /// <summary>
        /// The stored value is the exact string picked from the converter's list, so the group's
        /// name and ID are kept together as text.
        /// </summary>
        [DisplayName("Default review user group")]
        [Description("The user group that a new review starts with.")]
        [TypeConverter(typeof(UserGroupConverter))]
        public string DefaultReviewUserGroup
        {
            get { return settings.DefaultReviewUserGroup; }
            set { settings.DefaultReviewUserGroup = value; }
        }

        /// <summary>
        /// Offers the project's user groups as "Name (ID=n)", the form the review reads back.
        /// </summary>
        private sealed class UserGroupConverter : StringConverter
        {
            /// <summary>
            /// Returning true makes the grid show a list. StringConverter leaves the values
            /// non-exclusive, so typed text is accepted as well.
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // context.Instance is the object the grid is editing; the cast assumes this
                // converter is only used on this class.
                var project = ((ProjectReviewSettingsPropertyGridProvider)context.Instance)._project;
                // A group named "Testers" with ID 4 becomes "Testers (ID=4)"; InvariantCulture
                // keeps the ID digits free of culture formatting.
                return new StandardValuesCollection(project.UserManager.GetAllUserGroups()
                    .Select(group => string.Format(CultureInfo.InvariantCulture, "{0} (ID={1})", group.Name, group.ID)).ToArray());
            }
        }
    }
}
