/*
 * The kinds of media file an item can refer to.
 */
namespace Surpass.Export.SyreRia;

public enum MediaType
{
    Pdf,
    Image,
    Audio,
    Video,
    Spreadsheet
}
