namespace SybeNix.Main.CheckUpdate
{
    /// <summary>
    /// A named value sent to or received from the update service.
    /// </summary>
    public class InfoValue
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
