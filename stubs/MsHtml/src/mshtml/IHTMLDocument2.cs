// Stand-in for the COM interface mshtml.IHTMLDocument2 (Internet Explorer's document object).
namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLElement body { get; }
    }
}
