/*
 * Exposes the embedded XLSX item import template, which DownloadTemplate copies to disk.
 */
using Surpass.Export.Resources;
using System.Reflection;

namespace Surpass.Publisher.Features.SpreadsheetImport._Internals;
internal static class SpreadsheetImportResources
{
    private const string _root = "Surpass.Publisher.Features.SpreadsheetImport._Internals.Resources";
    private readonly static Assembly _assembly = typeof(SpreadsheetImportResources).Assembly;

    /// <summary>
    /// A new resource object is built on each access; its name is the root plus the template folder
    /// and file name.
    /// </summary>
    public static EmbeddedResource SpreadsheetTemplate =>
        new($"{_root}.SpreadsheetTemplate.Item_Import_Spreadsheet_template.xlsx", _assembly);
}
