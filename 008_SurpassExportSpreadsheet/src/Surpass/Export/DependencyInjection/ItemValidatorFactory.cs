/*
 * Resolves the validator registered for the item's exact runtime type, and falls back to
 * IItemValidator<Item> when there is none. A subclass without its own registration therefore gets
 * the Item fallback, not the validator of its base class.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using Surpass.Export.Spreadsheet;

namespace Surpass.Export.DependencyInjection;

public class ItemValidatorFactory(IServiceProvider services) : IItemValidatorFactory
{
    public Surpass.Export.Spreadsheet.IItemValidator GetValidator(Surpass.Export.Spreadsheet.Item item)
    {
        var type = typeof(IItemValidator<>).MakeGenericType(item.GetType());

        // Try to get the specific validator type
        if (services.GetService(type) is IItemValidator itemValidator)
            return itemValidator;

        type = typeof(IItemValidator<>).MakeGenericType(typeof(Surpass.Export.Spreadsheet.Item));
        return (IItemValidator)services.GetRequiredService(type);
    }
}
