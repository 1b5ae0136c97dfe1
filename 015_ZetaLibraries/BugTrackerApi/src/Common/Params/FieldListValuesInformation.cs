namespace BugTrackerApi.Common.Params
{
    /// <summary>
    /// Asks for the values the tracker allows for one advanced setting.
    /// </summary>
    public class FieldListValuesInformation : ParamsBase
    {
        public int ProjectID { get; set; }
        public string SettingKey { get; set; }
    }
}
