/*
 * Turns QTI publish settings into the SyreRia export settings record. The base overload copies
 * each field, normalizes the media deployer path, takes the project name from the package file,
 * and hands tags and reporting groups to helpers. The adaptive overload reuses that result and
 * adds its own fields through a with-expression.
 */
using System.Linq;
using Surpass.Export.SyreRia;

namespace Surpass.Publisher.Features.Publish._Internals;

public static class MapQtiPublishSettings
{
    public static ExportSettings ToExportSettings(this QtiPublishSettings settings)
    {
        // A package path such as out/exam1.zip gives the project name exam1. TargetPlatform is
        // cast by numeric value, so the two platform enums must keep matching values.
        return new ExportSettings
        {
            AssessmentIdent = settings.ExamIdent,
            AssessmentTitle = settings.ExamName,
            AutoLoopVideo = settings.AutoLoopVideo,
            Html = new HtmlExportSettings
            {
                RemoveTextStyles = settings.Html.RemoveTextStyles
            },
            TargetPlatform = (Export.TargetPlatform)settings.TargetPlatform,
            TargetViewHeight = settings.DisplayResolution.Height,
            TargetViewWidth = settings.DisplayResolution.Width,
            ImageMaxHeight = settings.ImageMaxHeight,
            VideoMaxHeight = settings.VideoMaxHeight,
            ThumbnailWidth = settings.ThumbnailWidth,
            IsImageZoom = settings.IsImageZoom,
            IsMediaHorizontallyAligned = settings.IsMediaHorizontallyAligned,
            MediaDeployerPath = PathHelper.Normalize(settings.MediaDeployerPath),
            ProjectName = Path.GetFileNameWithoutExtension(settings.PackageFilePath),
            TagGroups = MapTagGroupsSettings.ToQtiExportSetting(settings.Tags),
            Reporting = ToExportSettings(settings.ReportingGroups),
            HelpPageUri = settings.HelpPageUri,
            DefaultHotkeysEnabled = settings.DefaultHotkeysEnabled
        };
    }

    /// <summary>
    /// Maps the shared QTI fields through the base overload first, then copies the result with the
    /// four adaptive content lists set and the package marked adaptive. Base fields therefore stay
    /// the same in both paths.
    /// </summary>
    public static ExportSettings ToExportSettings(this QtiAdaptiveTestPublishSettings settings)
    {
        // Without the cast this call would bind back to this same overload and recurse.
        return ((QtiPublishSettings)settings).ToExportSettings() with
        {
            IsAdaptiveTest = true,
            IntroContentSourceList = settings.IntroContentSourceList,
            ExperimentalContentSourceList = settings.ExperimentalContentSourceList,
            AdaptiveContentSourceList = settings.AdaptiveContentSourceList,
            OutroContentSourceList = settings.OutroContentSourceList
        };
    }

    /// <summary>
    /// Scaling stays null when no score scaling is set; otherwise its min and max go into a new
    /// scaling object. Each group keeps its four fields and its order in the resulting array.
    /// </summary>
    private static ReportingExportSettings ToExportSettings(ReportingGroupSettings settings)
    {
        return new ReportingExportSettings
        {
            Scaling = settings.ScoreScaling == null ? null : new ReportingScalingSettings(settings.ScoreScaling.Min, settings.ScoreScaling.Max),
            ExcludeNonScoredItems = settings.ExcludeNonScoredItems,
            Groups = settings.Groups.Select(group =>
            {
                // Fully qualified because the unqualified ReportingGroupSettings here names the
                // publisher's input type.
                return new Export.SyreRia.ReportingGroupSettings
                {
                    Ident = group.Ident,
                    Title = group.Title,
                    TagGroupName = group.TagGroupName,
                    TagValueName = group.TagValueName
                };
            }).ToArray()
        };
    }
}
