// Stand-in for the COM interface mshtml.IHTMLElement (an element of Internet Explorer's document).
namespace mshtml
{
    public interface IHTMLElement
    {
        IHTMLElement parentElement { get; }
        string outerHTML { get; set; }
    }
}
