/*
 * Parses an HTML string with HtmlAgilityPack, runs a fixed sequence of in-place rewrites over that
 * one HtmlDocument, and returns it saved as an XmlDocument. The settings given at construction
 * choose the branches: a Browser target removes MathML and adds the Browser-only steps, while the
 * other flags control font attribute removal, paragraph margins and the image base URL. Every step
 * mutates the same document, so the order of calls is part of the result.
 */
using System;
using System.Xml;
using HtmlAgilityPack;

namespace Surpass.Export.SyreRia;

public record HtmlAdaptationSettings
{
    public bool RemoveTextStyles { get; init; }

    public bool RemoveParagraphMargins { get; init; }

    public string AssetsBaseUrl { get; init; } = string.Empty;

    public TargetPlatform TargetPlatform { get; init; }
}

public class HtmlAdapter
{
    private readonly HtmlAdaptationSettings _settings;

    public HtmlAdapter(HtmlAdaptationSettings settings)
    {
        _settings = settings;
    }

    public XmlDocument Adapt(string html)
    {
        var htmlDoc = Load(html);
        Adapt(htmlDoc);
        return htmlDoc.SaveAsXml();
    }

    private void Adapt(HtmlDocument htmlDoc)
    {
        htmlDoc.Normalize();
        htmlDoc.WrapRootTextNodesWithFont();
        htmlDoc.RemoveNamespaces();
        htmlDoc.RemoveCommentsAndCDATA();
        htmlDoc.RemoveAnnotations();

        if (_settings.TargetPlatform == TargetPlatform.Browser)
        {
            htmlDoc.RemoveMathMl();
        }
        else
        {
            htmlDoc.AddMathMlNamespacePrefix();
        }

        htmlDoc.TransformLists();
        // Runs before ForEachFont, so fonts made from spans also get the attribute clean-up below.
        htmlDoc.TransformSpansToFonts();
        htmlDoc.ProcessParagraphs();

        if (_settings.TargetPlatform == TargetPlatform.Browser)
        {
            htmlDoc.WrapParagraphTextNodesWithFont();
        }

        htmlDoc.ProcessTables();

        htmlDoc.ForEachFont(font =>
        {
            if (_settings.RemoveTextStyles)
            {
                // The return skips unsupported-attribute removal and size conversion, since no
                // font attributes remain to check.
                font.RemoveAllFontAttributes();
                return;
            }

            font.RemoveUnsupportedFontAttributes();
            font.TryToConvertFontSizeOrRemoveAttribute();
        });

        if (_settings.RemoveParagraphMargins)
        {
            htmlDoc.RemoveParagraphMargins();
        }

        htmlDoc.TransformLineBreaksToParagraphs();
        htmlDoc.ProcessImages(_settings.AssetsBaseUrl, _settings.TargetPlatform);

        if (_settings.TargetPlatform == TargetPlatform.Browser)
        {
            htmlDoc.SplitByImages();
        }

        htmlDoc.AddDocumentRootWithNamespaces();
    }

    private static HtmlDocument Load(string html)
    {
        var htmlDoc = new HtmlDocument();
        htmlDoc.LoadHtml(html);
        return htmlDoc;
    }
}
