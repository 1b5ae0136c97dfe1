/*
 * Reads and writes one user's tree and dialog choices for a project as entries of that user's
 * DynamicSettings, each under "ProjectSettings." plus the property's name. Each Boolean property
 * passes its name and its own default to getBool, which returns that default while nothing is
 * stored. Every setter goes through setValue, which calls the user's StoreIfEmpty before writing
 * the entry. TreeFilterInformationObjectID reads its entry directly as a string.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.UserManagement
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// One user's own settings in a project, kept among the user's dynamic settings.
    /// </summary>
    public class UserProjectSettings
    {
        /// <summary>
        /// Keeps these keys apart from the user's other dynamic settings; e.g. TreeShowVariants is
        /// kept under "ProjectSettings.TreeShowVariants".
        /// </summary>
        private const string Prefix = "ProjectSettings.";
        private readonly User _user;

        public UserProjectSettings(User user)
        {
            _user = user;
        }

        [Description("Hide the test environment in the tree when there is only one")]
        public bool TreeHideEnvironmentIfOnlyOne
        {
            // Keys come from nameof, so renaming a property changes its key, and a value stored
            // under the old name is no longer read.
            get { return getBool(nameof(TreeHideEnvironmentIfOnlyOne), false); }
            set { setValue(nameof(TreeHideEnvironmentIfOnlyOne), value); }
        }

        [Description("Show inactive items in the tree")]
        public bool TreeShowInactiveItems
        {
            get { return getBool(nameof(TreeShowInactiveItems), false); }
            set { setValue(nameof(TreeShowInactiveItems), value); }
        }

        [Description("Show the test cases of test runs in the tree")]
        public bool TreeShowTestRunChildren
        {
            // The default (true here, false for some others) holds only while no value is stored;
            // a stored false overrides it.
            get { return getBool(nameof(TreeShowTestRunChildren), true); }
            set { setValue(nameof(TreeShowTestRunChildren), value); }
        }

        [Description("Show test templates in the tree")]
        public bool TreeShowTestTemplateIfAvailable
        {
            get { return getBool(nameof(TreeShowTestTemplateIfAvailable), true); }
            set { setValue(nameof(TreeShowTestTemplateIfAvailable), value); }
        }

        [Description("Show test case variants in the tree")]
        public bool TreeShowVariants
        {
            get { return getBool(nameof(TreeShowVariants), true); }
            set { setValue(nameof(TreeShowVariants), value); }
        }

        [Description("Double-clicking a tree item opens what it is most often opened for")]
        public bool UseIntelligentDoubleClickOnNodes
        {
            get { return getBool(nameof(UseIntelligentDoubleClickOnNodes), true); }
            set { setValue(nameof(UseIntelligentDoubleClickOnNodes), value); }
        }

        [Description("Use simple dialogs where there are some")]
        public bool UseSimpleDialogsWhereApplicable
        {
            get { return getBool(nameof(UseSimpleDialogsWhereApplicable), false); }
            set { setValue(nameof(UseSimpleDialogsWhereApplicable), value); }
        }

        [Description("Move items in the tree by dragging them")]
        public bool CanDragDropInMainTree
        {
            get { return getBool(nameof(CanDragDropInMainTree), true); }
            set { setValue(nameof(CanDragDropInMainTree), value); }
        }

        [Description("Select several items in the tree at once")]
        public bool CanMultiSelectInMainTree
        {
            get { return getBool(nameof(CanMultiSelectInMainTree), true); }
            set { setValue(nameof(CanMultiSelectInMainTree), value); }
        }

        [Description("Show the column filter row in test case lists")]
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
            // Read with as rather than through getBool, so a stored value that is not a string
            // gives null, as does a missing value.
            get { return _user.DynamicSettings[Prefix + nameof(TreeFilterInformationObjectID)] as string; }
            set { setValue(nameof(TreeFilterInformationObjectID), value); }
        }

        private bool getBool(string name, bool defaultValue)
        {
            var value = _user.DynamicSettings[Prefix + name];
            // Convert.ToBoolean with the invariant culture takes a stored bool or the text "True"
            // or "False" in any case; other text throws a FormatException.
            return value == null ? defaultValue : Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        private void setValue(string name, object value)
        {
            // Runs before the entry is set, on every set, even when the value is null or
            // unchanged.
            _user.StoreIfEmpty();
            _user.DynamicSettings[Prefix + name] = value;
        }
    }
}
