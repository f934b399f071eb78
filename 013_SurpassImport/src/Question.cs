using ItemPurpose = Surpass.Export.ItemPurpose;

namespace Surpass.Import;

/// <summary>
/// A scored item: mark, purpose and seed statistics; unset columns stay null.
/// </summary>
public abstract record Question : Item
{
    public int? Mark { get; set; }

    public ItemPurpose ItemPurpose { get; set; }

    public int? SeedUsageCount { get; set; }

    public float? SeedPValue { get; set; }
}
