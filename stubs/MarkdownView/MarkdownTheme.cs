// Stands in for the MarkdownView control's theme: the app only creates one and hands it over.
namespace MarkdownView
{
    public class MarkdownTheme
    {
    }
}
