/*
 * Locates the spreadsheet template embedded in this assembly. The resource name is built from the
 * namespace path under _Internals.Resources, and each read of the property creates a new
 * EmbeddedResource.
 */
using System.Reflection;
using Surpass.Publishers;

namespace Surpass.Publisher.Features.SpreadsheetImport._Internals;

static class SpreadsheetImportResources
{
  private const string _root = nameof(Surpass) + "." + nameof(Publisher) + "." + nameof(Features) + "." + nameof(SpreadsheetImport) + "._Internals" + ".Resources";
  private static readonly Assembly _assembly = typeof(SpreadsheetImportResources).Assembly;

  public static EmbeddedResource SpreadsheetTemplate => new($"{_root}.SpreadsheetTemplate.Item_Import_Spreadsheet_template.xlsx", _assembly);
}
