/*
 * Builds spreadsheet export settings from the content flags, then copies that result with its tag
 * group setting filled from the publish tags.
 */
namespace Surpass.Publisher.Features.Publish._Internals;

public static class MapSpreadsheetPublishSettings
{
    public static Export.Spreadsheet.ExportSettings ToExportSettings(this SpreadsheetPublishSettings settings)
    {
        return settings.ContentSettings.ToExportSettings() with
        {
            TagGroups = MapTagGroupsSettings.ToSpreadsheetExportSetting(settings.Tags)
        };
    }
}
