/*
 * Item that groups other items in a mutable list and overrides IsScored.
 */
namespace Surpass.Export.Spreadsheet;

public record ItemSet : Item
{
    public ItemSet() : base()
    {
        // Declared nullable, yet it starts as an empty list.
        Items = new List<Item>();
    }

    public List<Item>? Items { get; init; }

    /// <inheritdoc />
    public override bool IsScored { get; set; }
}
