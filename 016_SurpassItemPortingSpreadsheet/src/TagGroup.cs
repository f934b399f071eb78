using System.Runtime.CompilerServices;
using System.Text;

namespace Surpass.Export.Spreadsheet;

/// <summary>
///     Stores the information of a <see cref="Surpass.ItemPorting.TagGroup" />
/// </summary>
public record TagRowTagGroup
{
    /// <inheritdoc />
    protected virtual Type EqualityContract
    {
        get
        {
            return typeof(TagRowTagGroup);
        }
    }

    /// <summary>
    ///     The name of the group
    /// </summary>
    public string Name
    {
        get; init;
    }

    /// <summary>
    ///     The name of the subject that this group can have values for.
    /// </summary>
    public string SubjectName
    {
        get; init;
    }

    /// <summary>
    ///     Indicates if this group is set by the set or the question.
    /// </summary>
    public bool IsFromItemSet
    {
        get; init;
    }

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("TagRowTagGroup");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <inheritdoc />
    protected virtual bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when nested printing recurses too deeply.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Name = ");
        builder.Append((object)Name);
        builder.Append(", SubjectName = ");
        builder.Append((object)SubjectName);
        builder.Append(", IsFromItemSet = ");
        builder.Append(IsFromItemSet.ToString());
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Uses the same members as Equals. TagsRow.TagValues relies on this, because it looks up
        // values by TagRowTagGroup key.
        return (((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295) + EqualityComparer<string>.Default.GetHashCode(Name)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(SubjectName)) * -1521134295 + EqualityComparer<bool>.Default.GetHashCode(IsFromItemSet);
    }

    /// <inheritdoc />
    public virtual bool Equals(TagRowTagGroup? other)
    {
        if ((object)this == other)
        {
            return true;
        }
        // Name, SubjectName and IsFromItemSet all take part in equality. A group from the item set
        // and an item group with the same name are therefore separate keys and separate columns.
        return (object)other != null && EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(Name, other.Name) && EqualityComparer<string>.Default.Equals(SubjectName, other.SubjectName) && EqualityComparer<bool>.Default.Equals(IsFromItemSet, other.IsFromItemSet);
    }

    /// <summary>
    ///     Copies the data from an original instance to a new one.
    /// </summary>
    /// <param name="original">The original data</param>
    protected TagRowTagGroup(TagRowTagGroup original)
    {
        Name = original.Name;
        SubjectName = original.SubjectName;
        IsFromItemSet = original.IsFromItemSet;
    }

    /// <inheritdoc />
    public TagRowTagGroup()
    {
        // Starting with empty strings means a group created without initialisers still has
        // non-null names for hashing and printing.
        Name = string.Empty;
        SubjectName = string.Empty;
    }
}
