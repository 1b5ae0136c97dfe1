/*
 * Fixed names and values used in URI scheme handler messages: the message key, the URI scheme
 * message, the URL parameter, the result message and its OK value.
 */
using System;

namespace SybeNixUriSchemeHandler.Shared
{
    public static class Messages
    {
        public const String Message = "Message";
        public const String MessageValueUriScheme = "UriScheme";

        public const String ParamUrl = "Url";

        public const String MessageValueResult = "Result";

        public const String ResultValueOK = "OK";
    }
}
