/*
 * A named extra field of an issue; its value may be of any type.
 */
namespace BugTrackerApi.Common.Objects
{
    public class ZbtField
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
