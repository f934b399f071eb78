namespace Surpass.Export.SyreRia;

public interface IItemValidatorFactory
{
    /// <summary>
    /// The validator registered for the item type; throws when there is none.
    /// </summary>
    IItemValidator GetValidator(Type itemType);
}
