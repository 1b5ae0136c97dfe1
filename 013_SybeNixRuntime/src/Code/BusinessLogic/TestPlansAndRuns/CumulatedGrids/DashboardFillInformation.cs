/*
 * Collects what a dashboard shows of one object: the project, a grid built for that project, the
 * object, its title, the control type and summary lines. The summary keeps a key list beside a
 * dictionary, so the list gives the order and the dictionary holds the values. SummaryAsTable
 * turns the summary into a two-column table.
 */
namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Projects;

    /// <summary>
    /// What a dashboard or report shows of one object: its title, its summary lines and the grid
    /// of results below it.
    /// </summary>
    public class DashboardFillInformation
    {
        public DashboardFillInformation(Project project)
        {
            Project = project;
            // The grid is made once here for the same project and cannot be replaced, so callers
            // fill this instance.
            Grid = new CumulatedGrid(project);
        }

        public Project Project { get; }

        public CumulatedGrid Grid { get; }

        public object ObjectToDisplay { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The control type that shows the information.
        /// </summary>
        public Type DashboardControlType { get; set; }

        /// <summary>
        /// The summary lines, name to value, in the order they were first set.
        /// </summary>
        public OrderedSummary Summary { get; } = new OrderedSummary();

        public DataTable SummaryAsTable
        {
            get
            {
                // Each read builds a new table, so edits to it never reach Summary.
                var table = new DataTable("Summary");
                table.Columns.Add("Name", typeof(string));
                table.Columns.Add("Value", typeof(object));
                foreach (var pair in Summary)
                {
                    table.Rows.Add(pair.Key, pair.Value);
                }

                return table;
            }
        }

        public class OrderedSummary : IEnumerable<KeyValuePair<string, object>>
        {
            private readonly List<string> _keys = new List<string>();
            private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

            public object this[string key]
            {
                // A missing key gives null, just like a key set to null.
                get { return _values.TryGetValue(key, out var value) ? value : null; }
                set
                {
                    // Only a new key is appended: setting "Passed", "Failed", then "Passed" again
                    // keeps the order Passed, Failed with the newer value.
                    if (!_values.ContainsKey(key))
                    {
                        _keys.Add(key);
                    }

                    _values[key] = value;
                }
            }

            public int Count => _keys.Count;

            public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
            {
                // Runs lazily over the key list, so adding a new key during enumeration throws.
                return _keys.Select(key => new KeyValuePair<string, object>(key, _values[key])).GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }
    }
}
