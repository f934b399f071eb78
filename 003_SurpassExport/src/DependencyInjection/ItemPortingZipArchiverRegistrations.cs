/*
 * Opt-in registration of FilePackageArchiver as the transient IFilePackageArchiver on an
 * item-porting configuration.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.Export.Packaging;

namespace Surpass.Export.DependencyInjection
{
    public static class ItemPortingZipArchiverRegistrations
    {
        public static void UseZipArchiver(this ItemPortingConfiguration configuration)
        {
            configuration.Services.AddTransient<IFilePackageArchiver, FilePackageArchiver>();
        }
    }
}
