namespace SybeNix.RuntimeBase.Code.Sys
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public static class JsonHelper
    {
        /// <summary>
        /// True when the text is a JSON object or array (stored settings are written as such).
        /// </summary>
        public static bool IsValidJson(this string text)
        {
            text = text?.Trim();
            if (string.IsNullOrEmpty(text) || !(text.StartsWith("{") && text.EndsWith("}") || text.StartsWith("[") && text.EndsWith("]")))
            {
                return false;
            }

            try
            {
                JToken.Parse(text);
                return true;
            }
            catch (JsonReaderException)
            {
                return false;
            }
        }
    }
}
