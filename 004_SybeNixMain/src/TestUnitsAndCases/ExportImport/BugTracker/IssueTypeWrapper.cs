namespace SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker
{
    /// <summary>
    /// An issue type in the type filter list: shown by its name, passed to the tracker by its value (null for none).
    /// </summary>
    public class IssueTypeWrapper
    {
        private readonly string _name;

        public IssueTypeWrapper(string name, string value)
        {
            _name = name;
            Value = value;
        }

        public string Value { get; }

        public override string ToString()
        {
            return _name;
        }
    }
}
