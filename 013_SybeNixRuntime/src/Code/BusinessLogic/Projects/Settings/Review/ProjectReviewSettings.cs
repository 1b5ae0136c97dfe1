namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Settings.Review
{
    using Newtonsoft.Json;

    /// <summary>
    /// The project's review settings, kept among its project settings.
    /// </summary>
    public class ProjectReviewSettings
    {
        private readonly ProjectSettings _settings;

        public ProjectReviewSettings(Project project, ProjectSettings settings)
        {
            Project = project;
            _settings = settings;
        }

        public Project Project { get; }

        /// <summary>
        /// Whether test cases and requirement chapters go through review at all.
        /// </summary>
        public bool EnableReview
        {
            get { return _settings.GetValue("Review." + nameof(EnableReview), false); }
            set { _settings.SetValue("Review." + nameof(EnableReview), value); }
        }

        /// <summary>
        /// Whether items that are not reviewed yet may still be used in plans and for creating
        /// test cases.
        /// </summary>
        public bool AllowUsageOfUnreviewedItems
        {
            get { return _settings.GetValue("Review." + nameof(AllowUsageOfUnreviewedItems), true); }
            set { _settings.SetValue("Review." + nameof(AllowUsageOfUnreviewedItems), value); }
        }

        /// <summary>
        /// The user group preset for a new review, as the group's display text ending in "(ID=n)".
        /// </summary>
        public string DefaultReviewUserGroup
        {
            get { return _settings.GetValue<string>("Review." + nameof(DefaultReviewUserGroup), null); }
            set { _settings.SetValue("Review." + nameof(DefaultReviewUserGroup), value); }
        }

        /// <summary>
        /// The e-mails named for the changes of an item's review state, kept as one JSON value.
        /// </summary>
        public ReviewTriggerEMailInfo[] TriggerEMailInfos
        {
            get
            {
                var json = _settings.GetValue<string>("Review." + nameof(TriggerEMailInfos), null);
                return string.IsNullOrEmpty(json) ? new ReviewTriggerEMailInfo[0] : JsonConvert.DeserializeObject<ReviewTriggerEMailInfo[]>(json);
            }
            set { _settings.SetValue("Review." + nameof(TriggerEMailInfos), JsonConvert.SerializeObject(value ?? new ReviewTriggerEMailInfo[0])); }
        }
    }
}
