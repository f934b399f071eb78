namespace Surpass.Export.SyreRia;

/// <summary>
/// Validates an item whose type is known only at run time.
/// </summary>
public interface IItemValidator
{
    IEnumerable<ErrorMessage> Validate(Item item, ExportSettings settings);
}

public interface IItemValidator<in T> : IItemValidator where T : Item
{
    IEnumerable<ErrorMessage> Validate(T item, ExportSettings settings);
}
