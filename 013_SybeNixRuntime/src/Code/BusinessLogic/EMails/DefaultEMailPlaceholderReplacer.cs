namespace SybeNix.Runtime.Code.BusinessLogic.EMails
{
    using System.Text.RegularExpressions;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;
    using SybeNix.Runtime.Code.BusinessObjects.Base;

    /// <summary>
    /// Puts the values of the item a mail refers to into its subject and body: {ItemName},
    /// {ItemType} and {ItemID}; with no item, the project is the item. The project's own
    /// placeholders ({ProjectName}, {UserName}, {Date}, {Time}) follow.
    /// </summary>
    public class DefaultEMailPlaceholderReplacer
    {
        private readonly DBObjectBase _element;

        public DefaultEMailPlaceholderReplacer(DBObjectBase element)
        {
            _element = element;
        }

        public string Replace(Project project, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            text = Regex.Replace(text, @"\{(ItemName|ItemType|ItemID)\}", match =>
            {
                switch (match.Groups[1].Value)
                {
                    case "ItemName":
                        return _element?.ToString() ?? project.ProjectName;
                    case "ItemType":
                        return _element?.UserReadableObjectType ?? string.Empty;
                    default:
                        return _element?.ID.ToString() ?? string.Empty;
                }
            }, RegexOptions.IgnoreCase);
            return project.Settings.ExpandTinyPlaceholders(text);
        }
    }
}
