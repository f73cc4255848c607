// Stand-in for the Microsoft.mshtml interop types (Internet Explorer's DOM). The IE engine is a
// renderer that cannot be had here: these are plain interfaces with only the members the code uses.
namespace mshtml
{
    public interface HTMLDocument
    {
        IHTMLElement documentElement { get; }
    }

    public interface IHTMLElement
    {
        IHTMLStyle style { get; }
    }

    public interface IHTMLStyle
    {
        string overflow { get; set; }
    }
}
