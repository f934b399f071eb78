/*
 * Turns an HTML fragment into one StemTextXml of styled runs and lists. The injected sanitizers
 * first rewrite the raw string in turn, HtmlAgilityPack parses it, and each top-level node is
 * walked recursively. Bold, italic and underline flags travel down the tree in a StyleState value
 * and pick the run type for each text piece. Carriage returns after top-level content mark
 * paragraph breaks around block elements.
 */
using System.Net;
using HtmlAgilityPack;

namespace Surpass.Export.AdobeInDesign;

public sealed class HtmlToStemContentConverter : IHtmlToStemContentConverter
{
    private const string CarriageReturn = "\r";
    private readonly IEnumerable<IHtmlSanitizer> _sanitizers;

    public HtmlToStemContentConverter(IEnumerable<IHtmlSanitizer> sanitizers)
    {
        _sanitizers = sanitizers;
    }

    public IReadOnlyList<StemTextXml> Convert(string html, bool addTrailingCarriageReturn = true)
    {
        var html1 = html ?? string.Empty;
        // Sanitizers run in the order the enumerable yields them, each working on the previous
        // one's output.
        foreach (var sanitizer in _sanitizers)
        {
            html1 = sanitizer.Process(html1);
        }

        var document = new HtmlDocument();
        document.LoadHtml(html1);
        var stemTexts = new List<StemTextXml>();

        if (document.DocumentNode == null) return stemTexts;

        var currentStemText = new StemTextXml();
        // Whitespace-only text nodes are dropped so they neither produce runs nor affect their
        // neighbours' block checks.
        var rootNodes = document.DocumentNode.ChildNodes.Where(n => n.NodeType != HtmlNodeType.Text || !string.IsNullOrWhiteSpace(n.InnerText)).ToList();

        for (int i = 0; i < rootNodes.Count; i++)
        {
            var node = rootNodes[i];
            var isLast = i == rootNodes.Count - 1;
            
            var isCurrentBlock = IsBlock(node); 
            var isNextBlock = !isLast && IsBlock(rootNodes[i + 1]);

            // A break follows a node that is a block or comes before one, and the last node breaks
            // only if the caller asks. For example, "<p>a</p>b<i>c</i>" gets a return after "a"
            // only, plus one after "c" when addTrailingCarriageReturn is true.
            var paraBreak = isLast ? addTrailingCarriageReturn : (isCurrentBlock || isNextBlock);
            
            ProcessRootNode(node, currentStemText, paraBreak);
        }

        // Everything lands in one StemTextXml, so the list holds exactly one element whenever the
        // document node exists, even for empty input.
        stemTexts.Add(currentStemText);
        return stemTexts;
    }

    private void ProcessRootNode(HtmlNode node, StemTextXml stemText, bool addCarriageReturn)
    {
        var countBefore = stemText.Content.Count;

        if (IsBlock(node))
        {
            if (IsList(node))
            {
                ProcessList(node, stemText.Content);
            }
            else
            {
                ProcessInlineNodes(node, stemText.Content, new StyleState());
            }
        }
        else
        {
            ProcessInlineNodes(node, stemText.Content, new StyleState());
        }

        // Comparing counts means an empty block such as <p></p>, or a lone <math>, adds no
        // carriage return.
        var addedContent = stemText.Content.Count > countBefore;

        if (addedContent && addCarriageReturn)
        {
            AppendCarriageReturn(stemText.Content);
        }
    }

    private static void AppendCarriageReturn(List<InlineContent> content)
    {
        // When the last run is plain text the return is appended to it rather than added as a new
        // run.
        if (content.LastOrDefault() is DefaultText lastText)
        {
            lastText.Text += CarriageReturn;
        }
        else
        {
            content.Add(new DefaultText { Text = CarriageReturn });
        }
    }

    private static bool IsBlock(HtmlNode node)
    {
        var name = node.Name.ToLowerInvariant();
        // Any element name starting with "h" counts as a block.
        return name == "p" || name == "div" || name == "ul" || name == "ol" || name == "table" || name.StartsWith("h");
    }

    private static bool IsList(HtmlNode node)
    {
        var name = node.Name.ToLowerInvariant();
        return name == "ul" || name == "ol";
    }

    private void ProcessList(HtmlNode listNode, List<InlineContent> content)
    {
        if (listNode.Name.Equals("ol", StringComparison.OrdinalIgnoreCase))
        {
            var numberedList = new NumberedListXml();
            // Only direct li children become items, each starting with plain styling; lists nested
            // inside an li are flattened into that item's runs by the inline walk.
            foreach (var li in listNode.ChildNodes)
            {
                if (li.Name.Equals("li", StringComparison.OrdinalIgnoreCase))
                {
                    var item = new ListItemXml();
                    ProcessInlineNodes(li, item.Content, new StyleState());
                    numberedList.Items.Add(item);
                }
            }
            content.Add(numberedList);
        }
        else
        {
            var unorderedList = new UnorderedListXml();
            foreach (var li in listNode.ChildNodes)
            {
                if (li.Name.Equals("li", StringComparison.OrdinalIgnoreCase))
                {
                    var item = new ListItemXml();
                    ProcessInlineNodes(li, item.Content, new StyleState());
                    unorderedList.Items.Add(item);
                }
            }
            content.Add(unorderedList);
        }
    }

    private void ProcessInlineNodes(HtmlNode node, List<InlineContent> content, StyleState state)
    {
        if (node.NodeType == HtmlNodeType.Text)
        {
            // Entities left after sanitizing are decoded here, e.g. "&amp;" becomes "&".
            var text = WebUtility.HtmlDecode(node.InnerText);
            if (!string.IsNullOrEmpty(text))
            {
                content.Add(CreateRun(text, state));
            }
            return;
        }

        var name = node.Name.ToLowerInvariant();
        // StyleState is a struct, so newState is a copy: flags set here reach only this node's
        // descendants, never its siblings.
        var newState = state;

        switch (name)
        {
            case "strong":
            case "b":
                newState.Bold = true;
                break;
            case "em":
            case "i":
                newState.Italic = true;
                break;
            case "u":
                newState.Underline = true;
                break;
            case "img":
                var src = node.GetAttributeValue("src", string.Empty);
                if (!string.IsNullOrEmpty(src))
                {
                    // An image becomes its src text with a space on each side, in the surrounding
                    // style; an image without src yields nothing.
                    content.Add(CreateRun(" ", state));
                    content.Add(CreateRun(src, state));
                    content.Add(CreateRun(" ", state));
                }
                return;
            case "math":
                // MathML is skipped together with all its children.
                return;
            case "br":
                content.Add(CreateRun(CarriageReturn, state));
                return;
        }

        // Unhandled tags, including tables and nested lists, add nothing themselves; only their
        // children are walked.
        if (node.HasChildNodes)
        {
            foreach (var child in node.ChildNodes)
            {
                ProcessInlineNodes(child, content, newState);
            }
        }
    }

    private static TextBase CreateRun(string text, StyleState state)
    {
        // The fullest combination is tested first; checking Bold alone earlier would turn bold
        // italic text into plain BoldText.
        if (state.Bold && state.Italic && state.Underline) return new BoldItalicUnderlineText { Text = text };
        if (state.Bold && state.Italic) return new BoldItalicText { Text = text };
        if (state.Bold && state.Underline) return new BoldUnderlineText { Text = text };
        if (state.Italic && state.Underline) return new ItalicUnderlineText { Text = text };
        if (state.Bold) return new BoldText { Text = text };
        if (state.Italic) return new ItalicText { Text = text };
        if (state.Underline) return new UnderlineText { Text = text };
        return new DefaultText { Text = text };
    }

    private struct StyleState
    {
        public bool Bold;
        public bool Italic;
        public bool Underline;
    }
}
