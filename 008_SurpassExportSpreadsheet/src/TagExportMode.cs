namespace Surpass.Export.Spreadsheet;

/// <summary>
/// Which tag groups go to the Tags sheet.
/// </summary>
public enum TagExportMode
{
    IncludeAll,
    Customise,
    OmitAll
}
