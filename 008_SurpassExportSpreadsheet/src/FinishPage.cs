/*
 * Adds two additional-info strings to a basic page, appending them after the base members when
 * printed and folding both into the hash code after the base hash, each step multiplying by the
 * same constant.
 */
using System.Text;

namespace Surpass.Export.Spreadsheet;

/// <summary>Represents an end page.</summary>
public record FinishPage() : BasicPage, IHasAdditionalInfo
{
    /// <inheritdoc/>
    public string AdditionalHtmlText { get; init; } = string.Empty;

    /// <inheritdoc/>
    public string AdditionalMathMl { get; init; } = string.Empty;

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The separator goes in only when the base reports it printed members, so the output never
        // starts with a comma.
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
        return true;
    }

    /// <inheritdoc/>
    public override int GetHashCode() => (((base.GetHashCode() * -1521134295) + EqualityComparer<string>.Default.GetHashCode(AdditionalHtmlText)) * -1521134295) + EqualityComparer<string>.Default.GetHashCode(AdditionalMathMl);
}
