// Stand-in for DevExpress XtraReports.Parameters: the parameters of a report.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.Parameters {
    public class Parameter : Component {
        public string Name { get; set; }
        public string Description { get; set; }
        public Type Type { get; set; } = typeof(string);
        public object Value { get; set; }
        public bool Visible { get; set; } = true;
        public LookUpSettings LookUpSettings { get; set; }
    }

    public abstract class LookUpSettings {
    }

    public class LookUpValue {
        public LookUpValue(object value, string description) { Value = value; Description = description; }
        public object Value { get; }
        public string Description { get; }
    }

    /// <summary>The values a parameter may take, given as a list.</summary>
    public class StaticListLookUpSettings : LookUpSettings {
        public Collection<LookUpValue> LookUpValues { get; } = new Collection<LookUpValue>();
    }

    public class ParameterCollection : Collection<Parameter> {
        public Parameter this[string name] => this.FirstOrDefault(p => p.Name == name);
        public void AddRange(Parameter[] parameters) { foreach (var p in parameters) Add(p); }
    }
}
