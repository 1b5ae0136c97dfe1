namespace SybeNix.Main.CheckUpdate
{
    /// <summary>
    /// The update service's answer: whether a newer version is there and where to get it.
    /// </summary>
    public class UpdatePresentCheckResult
    {
        public bool IsPresent { get; set; }

        public string NewVersionNumber { get; set; }

        public string DirectDownloadUrl { get; set; }

        public InfoValue[] CustomValues { get; set; }
    }
}
