/*
 * Optional registration that makes FilePackageArchiver the transient IFilePackageArchiver. The
 * defaults installed by AddItemPorting do not include it.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.ItemPorting.Packaging;

namespace Surpass.ItemPorting.DependencyInjection;

public static class ItemPortingZipArchiverRegistrations
{
    public static void UseZipArchiver(this ItemPortingConfiguration configuration)
    {
        configuration.Services.AddTransient<IFilePackageArchiver, FilePackageArchiver>();
    }

}
