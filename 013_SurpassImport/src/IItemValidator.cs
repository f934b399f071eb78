namespace Surpass.Import;

/// <summary>
/// Validates an item whose type is known only at run time.
/// </summary>
public interface IItemValidator
{
    ItemValidationResult Validate(Item item);
}

public interface IItemValidator<in T> where T : Item
{
    ItemValidationResult Validate(T item);
}
