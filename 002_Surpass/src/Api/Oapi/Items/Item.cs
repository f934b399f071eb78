using Surpass.Api.Oapi.TagGroups;

namespace Surpass.Api.Oapi.Items;

/// <summary>
/// Details of an <see cref="Item" />.
/// </summary>
public record Item
{
    /// <summary>
    /// The defaults keep the strings, Subject and TagGroups non-null when the JSON leaves fields
    /// out.
    /// </summary>
    public Item()
    {
        Reference = string.Empty;
        Name = string.Empty;
        Type = string.Empty;
        Subject = new Subject();
        TagGroups = Array.Empty<TagGroup>();
    }

    /// <summary>
    /// Gets the unique identifier.
    /// </summary>
    public long Id { get; init; }

    /// <summary>
    /// Gets the reference.
    /// </summary>
    public string Reference { get; init; }

    /// <summary>
    /// Gets the name.
    /// </summary>
    public string Name { get; init; }

    /// <summary>
    /// Gets the type.
    /// </summary>
    public string Type { get; init; }

    /// <summary>
    /// Gets the subject.
    /// </summary>
    public Subject Subject { get; init; }

    /// <summary>
    /// This is filled only when "tagGroups" is in FieldsNames. The batch-by-ID request asks for it,
    /// but the item-list request does not.
    /// </summary>
    public IEnumerable<TagGroup> TagGroups { get; init; }
}
