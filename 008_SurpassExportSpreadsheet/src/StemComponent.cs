/*
 * A piece of stem content; it has the same fields as MultimediaComponent and differs only by its
 * type.
 */
namespace Surpass.Export.Spreadsheet;

public record StemComponent : MultimediaComponent;
