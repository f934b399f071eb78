/*
 * Pairs a thumbnail source's content stream with its file extension.
 */
namespace Surpass.Export.Packaging;

public record ThumbnailSource(Stream FileContent, string FileExtension);
