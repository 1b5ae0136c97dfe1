namespace SybeNix.Runtime.Code.App
{
    using System;
    using System.Collections.Specialized;
    using System.Web;

    /// <summary>
    /// Reads the program's own URLs, "sybenix://action?project=folder&amp;type=Table&amp;id=5",
    /// without looking at any project.
    /// </summary>
    public static class UrlSchemeParserRaw
    {
        public const string Scheme = "sybenix";

        /// <summary>
        /// The query values of a program URL of the given action, or null for any other text.
        /// </summary>
        public static NameValueCollection GetParameters(string url, string action)
        {
            if (!Uri.TryCreate(url?.Trim(), UriKind.Absolute, out var uri) ||
                !string.Equals(uri.Scheme, Scheme, StringComparison.OrdinalIgnoreCase) ||
                (action != null && !string.Equals(uri.Host, action, StringComparison.OrdinalIgnoreCase)))
            {
                return null;
            }

            return HttpUtility.ParseQueryString(uri.Query);
        }

        /// <summary>
        /// The object the URL of the given action points to; null when it names none.
        /// </summary>
        public static UriSchemaActionObjectInfo Parse(string url, string action)
        {
            var parameters = GetParameters(url, action);
            if (parameters == null || string.IsNullOrEmpty(parameters["type"]) ||
                !int.TryParse(parameters["id"], out int id))
            {
                return null;
            }

            return new UriSchemaActionObjectInfo { Url = url, ObjectType = parameters["type"], ObjectID = id };
        }
    }
}
