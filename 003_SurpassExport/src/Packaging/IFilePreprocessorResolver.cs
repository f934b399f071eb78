/*
 * Looks up a preprocessor by file extension; the out value is non-null whenever the method returns
 * true.
 */
using System.Diagnostics.CodeAnalysis;

namespace Surpass.Export.Packaging;

public interface IFilePreprocessorResolver {
    bool TryGetFilePreprocessor(string fileExtension, [NotNullWhen(true)] out IFilePreprocessor? preprocessor);
}
