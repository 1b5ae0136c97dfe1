// Stand-in for HttpServer.HttpInputItem: one named request value (null when the request has none).
namespace HttpServer
{
    public class HttpInputItem
    {
        internal HttpInputItem(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public string Value { get; }
    }
}
