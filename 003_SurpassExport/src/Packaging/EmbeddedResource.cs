/*
 * An entry whose content is a named manifest resource in an assembly.
 */
using System.Reflection;

namespace Surpass.Export.Packaging;

public record class EmbeddedResource(string RelativePath, Assembly ResourceAssembly, string ResourceName)
    : FileEntry(RelativePath);
