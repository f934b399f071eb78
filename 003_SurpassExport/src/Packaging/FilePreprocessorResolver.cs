/*
 * Resolves a file preprocessor from a file extension through a named service lookup keyed by the
 * normalized extension.
 */
using System.Diagnostics.CodeAnalysis;
using Surpass.Export.DependencyInjection;

namespace Surpass.Export.Packaging;

public class FilePreprocessorResolver : NamedServiceResolver<IFilePreprocessor>, IFilePreprocessorResolver
{
    public FilePreprocessorResolver(IServiceProvider serviceProvider, IReadOnlyDictionary<string, Type> processorsByFileExtensions)
        : base(serviceProvider, processorsByFileExtensions)
    { }

    /// <summary>
    /// Any exception from the lookup is treated as "no preprocessor". It yields false and null
    /// rather than propagating, so an unknown extension and a failed resolution look the same.
    /// </summary>
    public bool TryGetFilePreprocessor(string fileExtension, [NotNullWhen(true)] out IFilePreprocessor? preprocessor)
    {
        try
        {
            preprocessor = GetRequiredService(FileUtility.NormalizeExtension(fileExtension));
            return true;
        }
        catch (Exception)
        {
            preprocessor = null;
            return false;
        }
    }
}
