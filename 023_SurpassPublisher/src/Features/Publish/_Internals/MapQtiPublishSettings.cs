/*
 * Converts the publisher's QTI settings into the SyreRia exporter's ExportSettings record. The
 * base overload copies most values straight across and normalizes the media deployer path. It
 * derives the project name from the package file name and hands tag groups and reporting groups to
 * separate mappers. The adaptive-test overload reuses the base mapping through a cast and a with
 * expression, adding only the four content source lists.
 */
namespace Surpass.Publisher.Features.Publish._Internals;

public static class MapQtiPublishSettings
{
	public static Surpass.ItemPorting.SyreRia.ExportSettings ToExportSettings(this QtiPublishSettings settings)
	{
		// ProjectName comes from the package path without folder or extension: for out/exam.zip it
		// is exam. Tag mapping may rewrite settings.Tags.GroupsNames in place when the mode is
		// Customise.
		return new Surpass.ItemPorting.SyreRia.ExportSettings
		{
			AssessmentIdent = settings.ExamIdent,
			AssessmentTitle = settings.ExamName,
			AutoLoopVideo = settings.AutoLoopVideo,
			// Html
			Html = new Surpass.ItemPorting.SyreRia.HtmlExportSettings
			{
				RemoveTextStyles = settings.Html.RemoveTextStyles,
			},
			// DisplayResolution
			TargetPlatform = settings.TargetPlatform,
			TargetViewHeight = settings.DisplayResolution.Height,
			TargetViewWidth = settings.DisplayResolution.Width,
			// MediaOptions
			ImageMaxHeight = settings.ImageMaxHeight,
			VideoMaxHeight = settings.VideoMaxHeight,
			ThumbnailWidth = settings.ThumbnailWidth,
			IsImageZoom = settings.IsImageZoom,
			IsMediaHorizontallyAligned = settings.IsMediaHorizontallyAligned,
			MediaDeployerPath = PathHelper.Normalize(settings.MediaDeployerPath),
			// Project Name
			ProjectName = Path.GetFileNameWithoutExtension(settings.PackageFilePath),
			// TagGroups
			TagGroups = MapTagGroupsSettings.ToQtiExportSetting(settings.Tags),
			// ReportingGroups
			Reporting = ToExportSettings(settings.ReportingGroups),
			// Help Url
			HelpPageUri = settings.HelpPageUri,
			DefaultHotkeysEnabled = settings.DefaultHotkeysEnabled,
		};
	}

	public static Surpass.ItemPorting.SyreRia.ExportSettings ToExportSettings(this QtiAdaptiveTestPublishSettings settings)
	{
		// The cast selects the QtiPublishSettings overload; without it this call would bind to
		// itself and recurse until the stack overflows.
		return ToExportSettings((QtiPublishSettings)settings) with
		{
			IntroContentSourceList = settings.IntroContentSourceList,
			ExperimentalContentSourceList = settings.ExperimentalContentSourceList,
			AdaptiveContentSourceList = settings.AdaptiveContentSourceList,
			OutroContentSourceList = settings.OutroContentSourceList,
		};
	}

	/// <summary>
	/// Scaling stays null when no score scaling is set; otherwise its Min and Max are copied. Each
	/// reporting group becomes a new exporter group in a fresh array.
	/// </summary>
	private static Surpass.ItemPorting.SyreRia.ReportingExportSettings ToExportSettings(ReportingGroupSettings settings)
	{
		return new Surpass.ItemPorting.SyreRia.ReportingExportSettings
		{
			Scaling = settings.ScoreScaling == null ? null : new(settings.ScoreScaling.Min, settings.ScoreScaling.Max),
			ExcludeNonScoredItems = settings.ExcludeNonScoredItems,
			Groups = settings.Groups
				.Select(group => new Surpass.ItemPorting.SyreRia.ReportingGroupSettings
				{
					Ident = group.Ident,
					Title = group.Title,
					TagGroupName = group.TagGroupName,
					TagValueName = group.TagValueName,
				})
				.ToArray(),
		};
	}
}
