/*
 * Thumbnail settings holding only a width. Being a record, it compares by value.
 */
namespace Surpass.Export.Packaging;

public record ThumbnailSettings(int Width);
