/*
 * Produces a package entry for a driver configuration, always copied from the same embedded
 * resource whatever the file name.
 */
using Surpass.Export.Packaging;
using Surpass.Export.Resources;

namespace Surpass.Export.SyreRia;

public class DriverConfigGenerator : IDriverConfigGenerator
{
    public FileEntry Generate(string fileName)
    {
        var sourceResource = EmbeddedResources.TestDriverConfigs.SizeExhibitWindowToContent;
        // The entry name is fileName plus ".DriverConfig.zip", e.g. "exam" becomes
        // "exam.DriverConfig.zip".
        return new Packaging.EmbeddedResource($"{fileName}.DriverConfig.zip", sourceResource.Assembly, sourceResource.Name);
    }
}
