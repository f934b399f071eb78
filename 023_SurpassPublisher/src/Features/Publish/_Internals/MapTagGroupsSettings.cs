namespace Surpass.Publisher.Features.Publish._Internals;

/// <summary>
/// Maps tag group options to the QTI and spreadsheet exporters, which each have their own
/// TagExportMode.
/// </summary>
internal static class MapTagGroupsSettings
{
	/// <summary>
	/// IncludeAll maps to All and OmitAll to None. Customise maps to Custom and passes on the
	/// chosen group names. Any other mode throws NotImplementedException.
	/// </summary>
	public static Surpass.ItemPorting.SyreRia.TagGroupsExportSettings ToQtiExportSetting(TagGroupsSettings tagGroupOptions)
	{
		return ToExportSetting<Surpass.ItemPorting.SyreRia.TagGroupsExportSettings>(tagGroupOptions, options => options.ExportMode switch
		{
			TagExportMode.IncludeAll => new() { ExportMode = Surpass.ItemPorting.SyreRia.TagExportMode.All },
			TagExportMode.OmitAll => new() { ExportMode = Surpass.ItemPorting.SyreRia.TagExportMode.None },
			TagExportMode.Customise => new()
			{
				ExportMode = Surpass.ItemPorting.SyreRia.TagExportMode.Custom,
				GroupsNames = options.GroupsNames,
			},
			_ => throw new NotImplementedException(),
		});
	}

	/// <summary>
	/// Same mapping as the QTI version, aimed at the spreadsheet exporter's types. An unrecognised
	/// mode also throws.
	/// </summary>
	public static Surpass.ItemPorting.Spreadsheet.TagGroupsExportSettings ToSpreadsheetExportSetting(TagGroupsSettings tagGroupOptions)
	{
		return ToExportSetting<Surpass.ItemPorting.Spreadsheet.TagGroupsExportSettings>(tagGroupOptions, options => options.ExportMode switch
		{
			TagExportMode.IncludeAll => new() { ExportMode = Surpass.ItemPorting.Spreadsheet.TagExportMode.All },
			TagExportMode.OmitAll => new() { ExportMode = Surpass.ItemPorting.Spreadsheet.TagExportMode.None },
			TagExportMode.Customise => new()
			{
				ExportMode = Surpass.ItemPorting.Spreadsheet.TagExportMode.Custom,
				GroupsNames = options.GroupsNames,
			},
			_ => throw new NotImplementedException(),
		});
	}

	/// <summary>
	/// Names under which one tag group can appear. Matching is exact and case-sensitive.
	/// </summary>
	private static readonly string[] _keywordTagGroupAliases = ["Keywords", "Keyword"];

	private static readonly string[] _learningOutcomeTagGroupAliases = ["Learning Outcomes", "LearningOutcome", "LearningOutcomes"];

	private static readonly string[] _unitTagGroupAliases = ["Unit", "Units"];

	/// <summary>
	/// The alias step runs only in Customise mode. The factory delegate then builds the setting
	/// from the options.
	/// </summary>
	private static T ToExportSetting<T>(TagGroupsSettings tagGroupOptions, Func<TagGroupsSettings, T> createSetting)
	{
		if (tagGroupOptions.ExportMode == TagExportMode.Customise)
		{
			tagGroupOptions.GroupsNames = AddTagGroupsAliases(tagGroupOptions.GroupsNames);
		}

		return createSetting.Invoke(tagGroupOptions);

		static string[] AddTagGroupsAliases(IEnumerable<string> tagGroups)
		{
			// Check if the tag groups contain a keyword tag group.  If so, add the keyword tag group aliases.
			if (tagGroups.Any(x => _keywordTagGroupAliases.Contains(x)))
			{
				tagGroups = tagGroups.Concat(_keywordTagGroupAliases);
			}

			// Check if the tag groups contain a learning outcome tag group.  If so, add the learning outcome tag group aliases.
			if (tagGroups.Any(x => _learningOutcomeTagGroupAliases.Contains(x)))
			{
				tagGroups = tagGroups.Concat(_learningOutcomeTagGroupAliases);
			}

			// Check if the tag groups contain a Unit tag group.  If so, add the Unit tag group aliases.
			if (tagGroups.Any(x => _unitTagGroupAliases.Contains(x)))
			{
				tagGroups = tagGroups.Concat(_unitTagGroupAliases);
			}

			return tagGroups.Distinct().ToArray();
		}
	}
}
