namespace Surpass.Import.Spreadsheet;

public interface IItemValidatorFactory
{
    IItemValidator GetValidator(Type itemType);
}
