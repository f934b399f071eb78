/*
 * Resolves the validator for an item type known only at runtime by building the closed
 * IItemValidator<> type and fetching it from the container.
 */
namespace Surpass.Export.SyreRia.DependencyInjection;

using System;
using Microsoft.Extensions.DependencyInjection;

public class ItemValidatorFactory : IItemValidatorFactory
{

    private readonly IServiceProvider _services;

    public ItemValidatorFactory(IServiceProvider services)
    {
        _services = services;
    }

    public IItemValidator GetValidator(Type itemType)
    {
        var typeArgs = new[] { itemType };
        // Builds IItemValidator<T> for the given type; GetRequiredService throws when no such
        // registration exists.
        var exporterType = typeof(IItemValidator<>).MakeGenericType(typeArgs);
        return (IItemValidator)_services.GetRequiredService(exporterType);
    }
}
