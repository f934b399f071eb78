using System.Text;

namespace Surpass.Export.Spreadsheet;

/// <summary>
///     Stores the <see cref="TagValue" />s of a <see cref="Item" /> to be exported into the tags spreadsheet page.
/// </summary>
public record TagsRow : Row, IEquatable<TagsRow>
{
    /// <inheritdoc />
    protected override Type EqualityContract
    {
        get
        {
            return typeof(TagsRow);
        }
    }

    /// <inheritdoc />
    public override string PageName
    {
        get
        {
            return "Tags";
        }
    }

    /// <summary>
    ///     The name of the subject.
    /// </summary>
    public string SubjectName
    {
        get; init;
    }

    /// <summary>
    ///     The ID of the item that these tags are for.
    /// </summary>
    public string PublishId
    {
        get; init;
    }

    /// <summary>
    ///     The name of the item that these tags are for.
    /// </summary>
    public string ItemName
    {
        get; init;
    }

    /// <summary>
    ///     The score of this item.
    /// </summary>
    public string? Score;

    /// <summary>
    ///     All the tag groups of the items belonging to this tags row's set, including this one.
    /// </summary>
    public TagRowTagGroup[] AllTagGroups
    {
        get; set;
    } = [];
    
    /// <summary>
    ///     Stores the values of the tags, so the key here is the tag group it belongs to.
    /// </summary>
    public IReadOnlyDictionary<TagRowTagGroup, string[]> TagValues
    {
        get; init;
    } = new Dictionary<TagRowTagGroup, string[]>();

    /// <inheritdoc />
    public override IEnumerable<string> GetHeaders()
    {
        // This order must match GetColumns so that each value falls under its header.
        yield return "Item ID";

        yield return "Item Name";

        yield return "Subject Name";

        // The score is always returned, even if the score isn't supported by some questions.
        yield return "Score";

        // Export leaves AllTagGroups empty. Until it is assigned, only the four fixed headers are
        // produced.
        foreach (var tagGroup in AllTagGroups)
        {
            yield return tagGroup.IsFromItemSet
                ? "[Item Set] " + tagGroup.Name
                : tagGroup.Name;
        }
    }

    /// <inheritdoc />
    public override IEnumerable<string> GetColumns()
    {
        yield return PublishId;

        yield return ItemName;

        yield return SubjectName;

        // Score is null for surveys and for non-question items.
        yield return Score ?? "n/a";

        // Columns follow AllTagGroups, not TagValues. Values whose group is missing from
        // AllTagGroups are not written, and a listed group with no values gives an empty cell.
        foreach (var tagGroup in AllTagGroups)
        {
            yield return TagValues.TryGetValue(tagGroup, out var values)
                ? StringCreator.CreateArrayWithSeparator(values)
                : string.Empty;
        }
    }

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("TagsRow");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("SubjectName = ");
        builder.Append((object)SubjectName);
        builder.Append(", PublishId = ");
        builder.Append((object)PublishId);
        builder.Append(", ItemName = ");
        builder.Append((object)ItemName);
        builder.Append(", Score = ");
        builder.Append((object?)Score);
        builder.Append(", AllTagGroups = ");
        builder.Append((object)AllTagGroups);
        builder.Append(", TagValues = ");
        builder.Append((object)TagValues);
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // AllTagGroups and TagValues hash by reference under the default comparers, so rows
        // holding equal contents in different instances hash differently.
        return (((((base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(SubjectName)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(PublishId)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ItemName)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Score)) * -1521134295 + EqualityComparer<TagRowTagGroup[]>.Default.GetHashCode(AllTagGroups)) * -1521134295 + EqualityComparer<IReadOnlyDictionary<TagRowTagGroup, string[]>>.Default.GetHashCode(TagValues);
    }

    /// <inheritdoc />
    public virtual bool Equals(TagsRow? other)
    {
        if ((object)this == other)
        {
            return true;
        }

        // AllTagGroups and TagValues compare by reference here, not by their contents.
        return (object)other != null && base.Equals((Row)other) && EqualityComparer<string>.Default.Equals(SubjectName, other.SubjectName) && EqualityComparer<string>.Default.Equals(PublishId, other.PublishId) && EqualityComparer<string>.Default.Equals(ItemName, other.ItemName) && EqualityComparer<string>.Default.Equals(Score, other.Score) && EqualityComparer<TagRowTagGroup[]>.Default.Equals(AllTagGroups, other.AllTagGroups) && EqualityComparer<IReadOnlyDictionary<TagRowTagGroup, string[]>>.Default.Equals(TagValues, other.TagValues);
    }

    /// <inheritdoc />
    protected TagsRow(TagsRow original)
        : base((Row)original)
    {
        SubjectName = original.SubjectName;
        PublishId = original.PublishId;
        ItemName = original.ItemName;
        Score = original.Score;
        // A with-expression shares the same array and dictionary instances with the copy.
        AllTagGroups = original.AllTagGroups;
        TagValues = original.TagValues;
    }

    /// <inheritdoc />
    public TagsRow()
    {
        SubjectName = string.Empty;
        PublishId = string.Empty;
        ItemName = string.Empty;
    }
}
