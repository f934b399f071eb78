/*
 * Stores the inherited IsScored flag in its own field and mixes that flag into the hash code;
 * printing defers to the base.
 */
using System.Text;

namespace Surpass.Export.Spreadsheet;

/// <summary>Represents a basic page.</summary>
public abstract record BasicPage() : Item()
{
    /// <summary>
    /// Changing this after hashing changes GetHashCode.
    /// </summary>
    bool _IsScored;

    /// <inheritdoc/>
    public override bool IsScored
    {
        get => _IsScored;
        set
        {
            _IsScored = value;
        }
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override int GetHashCode() => base.GetHashCode() * -1521134295 + EqualityComparer<bool>.Default.GetHashCode(_IsScored);
}
