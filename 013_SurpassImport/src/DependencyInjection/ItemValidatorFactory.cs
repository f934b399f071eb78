/*
 * Resolves the validator for an item type at runtime by closing IItemValidator<> over that type
 * and fetching it from the service provider.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.Import.Spreadsheet;
using System;

namespace Surpass.Import.DependencyInjection;

public class ItemValidatorFactory: IItemValidatorFactory
{
    private readonly IServiceProvider _services;

    public ItemValidatorFactory(IServiceProvider services)
    {
        _services = services;
    }

    public IItemValidator GetValidator(Type itemType)
    {
        var requestedType = typeof(IItemValidator<>)
            .MakeGenericType(itemType);

        // GetRequiredService throws when no validator is registered for that item type.
        return (IItemValidator)_services.GetRequiredService(requestedType);
    }
}
