/*
 * Holds the service collection that registrations go into, plus one extension-to-type table each
 * for thumbnail generators, resizers and preprocessors. The resolvers read these tables later.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.ItemPorting.Packaging;
using System;
using System.Collections.Generic;

namespace Surpass.ItemPorting.DependencyInjection;
public class ItemPortingConfiguration
{
    internal Dictionary<string, Type> ThumbnailGenerators { get; } = [];
    internal Dictionary<string, Type> Resizers { get; } = [];
    internal Dictionary<string, Type> Preprocessors { get; } = [];

    public ItemPortingConfiguration(IServiceCollection services)
    {
        Services = services;
    }

    public IServiceCollection Services { get; }
}
