namespace SybeNix.Main.TestUnitsAndCases.ExportImport.BugTracker
{
    /// <summary>
    /// A stored tracker query in the query list: shown by its name, passed to the tracker by its value (null for none).
    /// </summary>
    public class StoredQueryWrapper
    {
        private readonly string _name;

        public StoredQueryWrapper(string name, string value)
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
