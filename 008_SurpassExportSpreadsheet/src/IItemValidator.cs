namespace Surpass.Export.Spreadsheet;

/// <summary>
/// Checks an item before export. An error keeps the item out of the spreadsheet.
/// </summary>
public interface IItemValidator
{
    IEnumerable<ErrorMessage> Validate(Item item);
}

public interface IItemValidator<T> : IItemValidator
    where T : Item
{
}

public interface IItemValidatorFactory
{
    IItemValidator GetValidator(Item item);
}
