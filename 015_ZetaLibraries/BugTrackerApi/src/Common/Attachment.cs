namespace BugTrackerApi.Common
{
    public class Attachment
    {
        public string FileName { get; set; }
        public byte[] FileContent { get; set; }
    }
}
