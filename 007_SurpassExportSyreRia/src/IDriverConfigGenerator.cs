/*
 * Generates the package's driver configuration file; SyreRiaTestExporter passes the project name.
 */
using Surpass.Export.Packaging;

namespace Surpass.Export.SyreRia;

public interface IDriverConfigGenerator
{
    FileEntry Generate(string fileName);
}
