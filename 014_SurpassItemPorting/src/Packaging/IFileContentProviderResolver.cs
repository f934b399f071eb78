/*
 * Looks up the content provider for a file entry type given as a Type.
 */
using System;

namespace Surpass.ItemPorting.Packaging;

public interface IFileContentProviderResolver
{
    IFileContentProvider GetContentProvider(Type TFileEntry);
}
