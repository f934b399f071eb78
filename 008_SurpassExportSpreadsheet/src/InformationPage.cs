/*
 * Adds no members to a basic page; printing and hashing pass straight through to the base.
 */
using System.Text;

namespace Surpass.Export.Spreadsheet;

/// <summary>Represents an information page.</summary>
public record InformationPage() : BasicPage
{
    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override int GetHashCode() => base.GetHashCode();
}
