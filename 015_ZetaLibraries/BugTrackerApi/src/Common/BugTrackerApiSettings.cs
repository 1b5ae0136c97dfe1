using System;
using System.Collections.Generic;
using System.Net;

namespace BugTrackerApi.Common
{
    public class BugTrackerApiSettings
    {
        public BugTrackerType Type { get; set; }
        public string WebServiceUrl { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string AuthorUserName { get; set; }
        public string AuthorPassword { get; set; }
        public string TokenString { get; set; }
        public Dictionary<string, string> AdvancedSettings { get; set; }
        public IWebProxy Proxy { get; set; }
        public Action<string> Logging { get; set; }
    }
}
