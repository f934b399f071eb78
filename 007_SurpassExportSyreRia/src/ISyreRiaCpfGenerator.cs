using Surpass.Export.Packaging;

namespace Surpass.Export.SyreRia;

/// <summary>
/// Writes the project file that names the package's source files and its driver configuration.
/// </summary>
public interface ISyreRiaCpfGenerator
{
    FileEntry Generate(ExportSettings settings, string driverConfigPath, params string[] sourceFilesNames);
}
