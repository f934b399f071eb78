/*
 * Pairs a content stream with the extension that selects how it is resized.
 */
namespace Surpass.ItemPorting.Packaging;

public record ResizeFileSource(Stream FileContent, string FileExtension);
