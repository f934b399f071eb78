namespace Surpass.Export.SyreRia;

/// <summary>
/// A test to export, basic or adaptive.
/// </summary>
public interface ITest
{
    /// <summary>
    /// Every item of the test in delivery order, item sets replaced by their items.
    /// </summary>
    IEnumerable<Item> AllItems { get; }
}
