using System.Text;

namespace Surpass.Export.Spreadsheet;

/// <summary>Represents a reference to an item.</summary>
public record IdNameReference() : IdReference
{
    /// <summary>Gets the Name of the item being referenced.</summary>
    public string Name { get; init; } = string.Empty;

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The comma goes in only when the base reports it wrote members, so the text never starts
        // with a separator.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append(nameof(Name));
        builder.Append(" = ");
        builder.Append(Name);
        // Returning true tells callers and derived records that members were written.
        return true;
    }

    /// <inheritdoc/>
    public override int GetHashCode() => base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
}
