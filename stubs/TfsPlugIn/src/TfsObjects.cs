// Stand-in for the Team Foundation Server plug-in's server objects: a team project, a stored
// query, a work item type, a work item and its fields, as the server's REST API describes them.
namespace TfsPlugIn
{
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json.Linq;
    using SybeNix.PlugInConnector.Specific.Tfs;

    public class TfsProject : ITfsProject
    {
        public TfsProject(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public override string ToString() => Name;
    }

    public class TfsStoredQuery : ITfsStoredQuery
    {
        public TfsStoredQuery(string id, string path)
        {
            ID = id;
            Name = path;
        }

        public string ID { get; }

        /// <summary>
        /// The query's path, e.g. "Shared Queries/Active Bugs".
        /// </summary>
        public string Name { get; }

        public override string ToString() => Name;
    }

    public class TfsWorkItemType : ITfsWorkItemType
    {
        public TfsWorkItemType(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public override string ToString() => Name;
    }

    public class TfsField : ITfsField
    {
        public TfsField(string name, string referenceName, object value)
        {
            Name = name;
            ReferenceName = referenceName;
            Value = value;
        }

        /// <summary>
        /// The field's name as users see it, e.g. "Title"; its reference name where the server
        /// names none.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// E.g. "System.Title".
        /// </summary>
        public string ReferenceName { get; }

        public object Value { get; }

        public override string ToString() => Name;
    }

    public class TfsWorkItem : ITfsWorkItem
    {
        /// <param name="workItem">The server's work item (id and fields by reference name).</param>
        /// <param name="fieldNames">The names of the fields by their reference names.</param>
        public TfsWorkItem(JObject workItem, IDictionary<string, string> fieldNames)
        {
            ID = (int)workItem["id"];
            var fields = new List<TfsField>();
            var values = workItem["fields"] as JObject ?? new JObject();
            if (values["System.Id"] == null)
            {
                values["System.Id"] = ID;
            }

            foreach (var property in values.Properties())
            {
                string name;
                fields.Add(new TfsField(fieldNames.TryGetValue(property.Name, out name) ? name : property.Name, property.Name, valueOf(property.Value)));
            }

            Fields = fields.ToArray();
            Title = GetFieldByName("System.Title")?.Value as string;
            State = GetFieldByName("System.State")?.Value as string;
            Type = new TfsWorkItemType(GetFieldByName("System.WorkItemType")?.Value as string);
        }

        public int ID { get; }

        public ITfsWorkItemType Type { get; }

        public string Title { get; }

        public string State { get; }

        public ITfsField[] Fields { get; }

        /// <summary>
        /// By the field's name or its reference name, without regard to case.
        /// </summary>
        public ITfsField GetFieldByName(string name)
        {
            return Fields.Cast<TfsField>().FirstOrDefault(f => string.Equals(f.Name, name, System.StringComparison.OrdinalIgnoreCase))
                   ?? Fields.Cast<TfsField>().FirstOrDefault(f => string.Equals(f.ReferenceName, name, System.StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A person (an identity object in newer servers) reads as its display name.
        /// </summary>
        private static object valueOf(JToken value)
        {
            if (value is JValue plain)
            {
                return plain.Value;
            }

            return value is JObject identity && identity["displayName"] != null ? (string)identity["displayName"] : value.ToString();
        }
    }
}
