using HtmlAgilityPack;
using Surpass.Export.Html;

namespace Surpass.Export.SyreRia;
/// <summary>
/// Validates an "&lt;img&gt;" HTML tag against the SyreRia specification.
/// </summary>
public class HtmlImgTagValidator : IHtmlImgTagValidator
{
    private static readonly string[] _allowedAttributes = ["src", "align", "height", "width", "alt"];
    private static readonly string[] _alignAllowedValues = ["top", "bottom", "left", "right"];

    /// <summary>
    /// Validates an "&lt;img&gt;" HTML tag according to these rules:<br></br>
    /// - A tag whose media is missing or not supported by the target platform will be suppressed.<br></br>
    /// - An attribute that is not supported by the target platform will be suppressed.<br></br>
    /// - An "align" attribute with a value that is not supported will be suppressed.
    /// </summary>
    /// <param name="img">Represents an "&lt;img&gt;" HTML tag</param>
    /// <param name="targetPlatform">Represents the target platform that is validated against</param>
    /// <param name="componentName">Represents a name of the component that uses the HTML tag, e.g. "Main Layout".</param>
    /// <returns>List of validation error messages. Empty list means no errors.</returns>
    /// <exception cref="ArgumentException">Throws in case that passed HTML node is not "&lt;img&gt;" HTML tag</exception>
    public IEnumerable<ErrorMessage> Validate(HtmlNode img, TargetPlatform targetPlatform, string componentName)
    {
        // Results are built lazily by chaining Append, so callers get an enumerable rather than a
        // materialized list.
        var errs = Enumerable.Empty<ErrorMessage>();

        // Only lowercase "img" passes this check; any other node throws before metadata is read.
        if (img.Name != "img")
        {
            throw new ArgumentException("Node is not <img> tag.");
        }

        // Media metadata is needed before anything else; a tag without it gets one "not
        // consistent" warning and no attribute checks.
        if(HtmlHelper.TryGetSurpassImageMetadata(img, out long mediaMetadataId, out string mediaId))
        {
            // Unsupported media ends validation early, so the result holds exactly one warning and
            // attribute problems are never reported.
            if (!MediaHelper.IsSupportedMedia(mediaId, targetPlatform))
            {
                errs = errs.Append(new ErrorMessage(ErrorLevel.Warning, $"{componentName}: media inside tag, \"<img>\" is not supported, the tag will be suppressed"));
                return errs;
            }
        }
        else
        {
            errs = errs.Append(new ErrorMessage(ErrorLevel.Warning, $"{componentName}: tag, \"<img>\" is not consistent, it will be suppressed"));
            return errs;
        }

        foreach(var attr in img.Attributes)
        {
            // Names are compared case-sensitively, so "SRC" or "Align" count as unsupported and
            // produce an Info note.
            if (!_allowedAttributes.Contains(attr.Name))
            {
                errs = errs.Append(new ErrorMessage(ErrorLevel.Information, $"{componentName}: the attribute, \"{attr.Name}\" of tag \"<img>\" is not supported, it will be suppressed"));
            }

            // Align values are matched exactly and case-sensitively; "Top", "middle" or an empty
            // value each give a Warning.
            if (attr.Name == "align" && !_alignAllowedValues.Contains(attr.Value))
            {
                errs = errs.Append(new ErrorMessage(ErrorLevel.Warning, $"{componentName}: the attribute \"align\" of tag, \"<img>\" has an unsupported value, \"{attr.Value}\", it will be suppressed"));
            }
        }

        return errs;
    }
}
