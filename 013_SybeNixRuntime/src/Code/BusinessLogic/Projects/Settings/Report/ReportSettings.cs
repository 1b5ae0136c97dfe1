namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Settings.Report
{
    /// <summary>
    /// The project's settings for the reports it prints, kept among its project settings.
    /// </summary>
    public class ReportSettings
    {
        private readonly ProjectSettings _settings;

        public ReportSettings(ProjectSettings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// The logo shown in report headers, as Base64 image bytes.
        /// </summary>
        public string CompanyLogoBase64
        {
            get { return _settings.GetValue<string>("Report." + nameof(CompanyLogoBase64), null); }
            set { _settings.SetValue("Report." + nameof(CompanyLogoBase64), value); }
        }

        public string StandardReportFooterName
        {
            get { return _settings.GetValue<string>("Report." + nameof(StandardReportFooterName), null); }
            set { _settings.SetValue("Report." + nameof(StandardReportFooterName), value); }
        }
    }
}
