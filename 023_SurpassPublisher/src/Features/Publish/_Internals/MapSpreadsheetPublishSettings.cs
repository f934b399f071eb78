/*
 * Builds spreadsheet ExportSettings from the item content mapping, then replaces only TagGroups
 * with the spreadsheet tag-group mapping.
 */
namespace Surpass.Publisher.Features.Publish._Internals;

public static class MapSpreadsheetPublishSettings
{
	public static Surpass.ItemPorting.Spreadsheet.ExportSettings ToExportSettings(this SpreadsheetPublishSettings settings)
	{
		return settings.ContentSettings.ToExportSettings() with
		{
			TagGroups = MapTagGroupsSettings.ToSpreadsheetExportSetting(settings.Tags),
		};
	}
}
