// Stands in for the MarkdownView control, which no registry here serves: only the members that
// the app calls. It shows Markdown as Xamarin.Forms labels, parsed with Markdig.
using Markdig.Syntax;
using Markdig.Syntax.Inlines;
using Xamarin.Forms;

namespace MarkdownView
{
    public class MarkdownView : ContentView
    {
        private string _markdown;

        public MarkdownTheme Theme { get; set; }

        /// <summary>
        /// Setting it replaces the content with one label a heading, paragraph or list item.
        /// </summary>
        public string Markdown
        {
            get => _markdown;
            set
            {
                _markdown = value;
                var blocks = new StackLayout();
                foreach (var block in Markdig.Markdown.Parse(value ?? "").Descendants<LeafBlock>())
                {
                    blocks.Children.Add(CreateLabel(block));
                }

                Content = blocks;
            }
        }

        private static Label CreateLabel(LeafBlock block)
        {
            var text = new FormattedString();
            if (block.Parent is ListItemBlock)
            {
                text.Spans.Add(new Span { Text = "• " });
            }

            if (block.Inline == null)
            {
                text.Spans.Add(new Span { Text = block.Lines.ToString() });
            }
            else
            {
                AddSpans(text, block.Inline, FontAttributes.None);
            }

            var label = new Label { FormattedText = text };
            if (block is HeadingBlock heading)
            {
                label.FontAttributes = FontAttributes.Bold;
                label.FontSize = 26 - 2 * heading.Level;
            }

            return label;
        }

        /// <summary>
        /// One span a piece of text; emphasis with one delimiter is italic, with two bold.
        /// </summary>
        private static void AddSpans(FormattedString text, ContainerInline container, FontAttributes attributes)
        {
            foreach (var inline in container)
            {
                switch (inline)
                {
                    case EmphasisInline emphasis:
                        AddSpans(text, emphasis, attributes | (emphasis.DelimiterCount == 2 ? FontAttributes.Bold : FontAttributes.Italic));
                        break;
                    case ContainerInline other:
                        AddSpans(text, other, attributes);
                        break;
                    case LiteralInline literal:
                        text.Spans.Add(new Span { Text = literal.Content.ToString(), FontAttributes = attributes });
                        break;
                    case LineBreakInline _:
                        text.Spans.Add(new Span { Text = " " });
                        break;
                }
            }
        }
    }
}
