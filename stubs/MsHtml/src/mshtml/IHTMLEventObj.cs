// Stand-in for the COM interface mshtml.IHTMLEventObj (an Internet Explorer DOM event).
namespace mshtml
{
    public interface IHTMLEventObj
    {
    }
}
