/*
 * Try-style lookup of a preprocessor by extension. The out value is non-null whenever the call
 * returns true.
 */
using System.Diagnostics.CodeAnalysis;

namespace Surpass.ItemPorting.Packaging;

public interface IFilePreprocessorResolver
{
    bool TryGetFilePreprocessor(string fileExtension, [NotNullWhen(true)] out IFilePreprocessor? preprocessor);
}
