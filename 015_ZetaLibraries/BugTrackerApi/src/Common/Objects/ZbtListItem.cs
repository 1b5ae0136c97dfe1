namespace BugTrackerApi.Common.Objects
{
    /// <summary>
    /// One entry of a tracker list: the name shown to the user and the value the tracker takes.
    /// </summary>
    public class ZbtListItem
    {
        public string Name { get; set; }
        public string Value { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
