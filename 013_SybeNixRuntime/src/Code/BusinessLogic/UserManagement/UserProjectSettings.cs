namespace SybeNix.Runtime.Code.BusinessLogic.UserManagement
{
    using System;
    using System.Globalization;

    /// <summary>
    /// One user's own settings in a project, kept among the user's dynamic settings.
    /// </summary>
    public class UserProjectSettings
    {
        private const string Prefix = "ProjectSettings.";
        private readonly User _user;

        public UserProjectSettings(User user)
        {
            _user = user;
        }

        public bool TreeHideEnvironmentIfOnlyOne
        {
            get { return getBool(nameof(TreeHideEnvironmentIfOnlyOne), false); }
            set { setValue(nameof(TreeHideEnvironmentIfOnlyOne), value); }
        }

        public bool TreeShowInactiveItems
        {
            get { return getBool(nameof(TreeShowInactiveItems), false); }
            set { setValue(nameof(TreeShowInactiveItems), value); }
        }

        public bool TreeShowTestRunChildren
        {
            get { return getBool(nameof(TreeShowTestRunChildren), true); }
            set { setValue(nameof(TreeShowTestRunChildren), value); }
        }

        public bool TreeShowTestTemplateIfAvailable
        {
            get { return getBool(nameof(TreeShowTestTemplateIfAvailable), true); }
            set { setValue(nameof(TreeShowTestTemplateIfAvailable), value); }
        }

        public bool TreeShowVariants
        {
            get { return getBool(nameof(TreeShowVariants), true); }
            set { setValue(nameof(TreeShowVariants), value); }
        }

        public bool UseIntelligentDoubleClickOnNodes
        {
            get { return getBool(nameof(UseIntelligentDoubleClickOnNodes), true); }
            set { setValue(nameof(UseIntelligentDoubleClickOnNodes), value); }
        }

        public bool UseSimpleDialogsWhereApplicable
        {
            get { return getBool(nameof(UseSimpleDialogsWhereApplicable), false); }
            set { setValue(nameof(UseSimpleDialogsWhereApplicable), value); }
        }

        public bool CanDragDropInMainTree
        {
            get { return getBool(nameof(CanDragDropInMainTree), true); }
            set { setValue(nameof(CanDragDropInMainTree), value); }
        }

        public bool CanMultiSelectInMainTree
        {
            get { return getBool(nameof(CanMultiSelectInMainTree), true); }
            set { setValue(nameof(CanMultiSelectInMainTree), value); }
        }

        public bool ShowColumnFilterOnTestCaseGrids
        {
            get { return getBool(nameof(ShowColumnFilterOnTestCaseGrids), false); }
            set { setValue(nameof(ShowColumnFilterOnTestCaseGrids), value); }
        }

        /// <summary>
        /// The tree filter the user chose last; null for none.
        /// </summary>
        public string TreeFilterInformationObjectID
        {
            get { return _user.DynamicSettings[Prefix + nameof(TreeFilterInformationObjectID)] as string; }
            set { setValue(nameof(TreeFilterInformationObjectID), value); }
        }

        private bool getBool(string name, bool defaultValue)
        {
            var value = _user.DynamicSettings[Prefix + name];
            return value == null ? defaultValue : Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        private void setValue(string name, object value)
        {
            _user.StoreIfEmpty();
            _user.DynamicSettings[Prefix + name] = value;
        }
    }
}
