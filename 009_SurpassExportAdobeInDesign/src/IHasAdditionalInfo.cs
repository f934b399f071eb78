namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// A page with text added after its stem.
/// </summary>
public interface IHasAdditionalInfo
{
    string AdditionalHtmlText { get; set; }
    string AdditionalMathMl { get; set; }
}
