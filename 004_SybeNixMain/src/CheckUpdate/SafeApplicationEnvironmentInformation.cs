using System;

namespace SybeNix.Main.CheckUpdate
{
    /// <summary>
    /// What the update service is told about the installed program.
    /// </summary>
    public class SafeApplicationEnvironmentInformation
    {
        public string LicenseKey { get; set; }

        public string NetVersion { get; set; }

        public string UsedUILanguage3 { get; set; }

        public DateTime VersionDate { get; set; }

        public string VersionNo { get; set; }

        public int CurrentCultureLCID { get; set; }

        public int CurrentUICultureLCID { get; set; }

        public string OS { get; set; }
    }
}
