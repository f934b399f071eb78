/*
 * Extends a basic page with additional HTML and MathML strings, printing them after any base
 * members and combining their hashes with the base hash in field order.
 */
using System.Text;

namespace Surpass.Export.Spreadsheet;

/// <summary>Represents an introduction page.</summary>
public record IntroductionPage() : BasicPage, IHasAdditionalInfo
{
    /// <inheritdoc/>
    public string AdditionalHtmlText { get; init; } = string.Empty;

    /// <inheritdoc/>
    public string AdditionalMathMl { get; init; } = string.Empty;

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The comma is added only if the base reports printed members, so the list has no leading
        // separator.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append(nameof(AdditionalHtmlText));
        builder.Append(" = ");
        builder.Append(AdditionalHtmlText);
        builder.Append(", ");
        builder.Append(nameof(AdditionalMathMl));
        builder.Append(" = ");
        builder.Append(AdditionalMathMl);
        // Always true, since both fields are always appended.
        return true;
    }

    /// <inheritdoc/>
    public override int GetHashCode() => (((base.GetHashCode() * -1521134295) + EqualityComparer<string>.Default.GetHashCode(AdditionalHtmlText)) * -1521134295) + EqualityComparer<string>.Default.GetHashCode(AdditionalMathMl);
}
