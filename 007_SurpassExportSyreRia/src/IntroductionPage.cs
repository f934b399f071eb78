/*
 * The introduction page of a test, with additional HTML and MathML, both empty by default.
 */
namespace Surpass.Export.SyreRia;

public record IntroductionPage : BasicPage, IHasAdditionalInfo
{
    public string AdditionalHtmlText { get; init; } = string.Empty;

    public string AdditionalMathMl { get; init; } = string.Empty;
}
