/*
 * Contract for types carrying extra content as HTML text and as MathML, both settable only at
 * initialization.
 */
namespace Surpass.Export
{
    public interface IHasAdditionalInfo
    {
        string AdditionalHtmlText { get; init; }

        string AdditionalMathMl { get; init; }
    }
}
