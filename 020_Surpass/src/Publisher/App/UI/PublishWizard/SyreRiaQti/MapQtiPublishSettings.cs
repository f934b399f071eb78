/*
 * Extension methods that translate the publish wizard's QTI settings into the library's
 * ExportSettings. The adaptive-test overload reuses the basic mapping and adds the four content
 * source lists through a with-expression. Tag-group and reporting-group options are converted by
 * private overloads of the same name. In Selected mode, a chosen tag group name pulls in all
 * spellings of its family.
 */
using Surpass.ItemPorting.SyreRia;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti;

public static class MapQtiPublishSettings
{
    /// <summary>
    /// Each array lists the accepted spellings of one tag group; matching against them is exact and
    /// case-sensitive.
    /// </summary>
    private static readonly string[] _keywordTagGroupAliases = ["Keywords", "Keyword"];
    private static readonly string[] _learningOutcomeTagGroupAliases = ["Learning Outcomes", "LearningOutcome", "LearningOutcomes"];
    private static readonly string[] _unitTagGroupAliases = ["Unit", "Units"];

    public static ExportSettings ToExportSettings(this QtiPublishSettings settings)
    {
        return new ExportSettings
        {
            AssessmentIdent = settings.ExamIdent,
            AssessmentTitle = settings.ExamName,
            AutoLoopVideo = settings.AutoLoopVideo,
            Html = new HtmlExportSettings
            {
                RemoveTextStyles = settings.Html.RemoveTextStyles,
            },
            TargetPlatform = settings.TargetPlatform,
            TargetViewHeight = settings.DisplayResolution.Height,
            TargetViewWidth = settings.DisplayResolution.Width,
            ImageMaxHeight = settings.ImageMaxHeight,
            VideoMaxHeight = settings.VideoMaxHeight,
            ThumbnailWidth = settings.ThumbnailWidth,
            IsImageZoom = settings.IsImageZoom,
            IsMediaHorizontallyAligned = settings.IsMediaHorizontallyAligned,
            MediaDeployerPath = PathHelper.Normalize(settings.MediaDeployerPath),
            ProjectName = Path.GetFileNameWithoutExtension(settings.PackageFilePath),
            TagGroups = ToExportSettings(settings.Tags),
            Reporting = ToExportSettings(settings.ReportingGroups),
            HelpPageUri = settings.HelpPageUri,
            DefaultHotkeysEnabled = settings.DefaultHotkeysEnabled
        };
    }

    public static ExportSettings ToExportSettings(this QtiAdaptiveTestPublishSettings settings)
    {
        // The cast makes the call bind to the QtiPublishSettings overload. Without it the call
        // would resolve to this method and recurse.
        return ((QtiPublishSettings)settings).ToExportSettings() with
        {
            IntroContentSourceList = settings.IntroContentSourceList,
            ExperimentalContentSourceList = settings.ExperimentalContentSourceList,
            AdaptiveContentSourceList = settings.AdaptiveContentSourceList,
            OutroContentSourceList = settings.OutroContentSourceList,
        };
    }

    private static TagGroupsExportSettings ToExportSettings(TagGroupsSettings tagGroupOptions)
    {
        IEnumerable<string> groupsNames = tagGroupOptions.GroupsNames;
        // Aliases are only expanded for Selected mode, the one mode that passes names on.
        if (tagGroupOptions.ExportMode == TagExportMode.Selected)
        {
            groupsNames = AddTagGroupsAliases(groupsNames);
        }

        // An ExportMode value outside the three handled ones throws NotImplementedException.
        return tagGroupOptions.ExportMode switch
        {
            TagExportMode.Skip => new TagGroupsExportSettings { ExportMode = ItemPorting.SyreRia.TagExportMode.Skip },
            TagExportMode.All => new TagGroupsExportSettings { ExportMode = ItemPorting.SyreRia.TagExportMode.All },
            TagExportMode.Selected => new TagGroupsExportSettings
            {
                ExportMode = ItemPorting.SyreRia.TagExportMode.Selected,
                GroupsNames = groupsNames.ToArray()
            },
            _ => throw new NotImplementedException()
        };
    }

    /// <summary>
    /// For each alias family, if any name already present matches one of its spellings, the whole
    /// family is appended. For example, ["Keyword", "Topic"] becomes "Keyword", "Topic", "Keywords"
    /// after Distinct, which keeps first occurrences in order. Names matching no family pass
    /// through unchanged.
    /// </summary>
    private static IEnumerable<string> AddTagGroupsAliases(IEnumerable<string> tagGroups)
    {
        if (tagGroups.Any(x => _keywordTagGroupAliases.Contains(x)))
        {
            tagGroups = tagGroups.Concat(_keywordTagGroupAliases);
        }

        if (tagGroups.Any(x => _learningOutcomeTagGroupAliases.Contains(x)))
        {
            tagGroups = tagGroups.Concat(_learningOutcomeTagGroupAliases);
        }

        if (tagGroups.Any(x => _unitTagGroupAliases.Contains(x)))
        {
            tagGroups = tagGroups.Concat(_unitTagGroupAliases);
        }

        return tagGroups.Distinct();
    }

    private static ReportingExportSettings ToExportSettings(ReportingGroupSettings settings)
    {
        return new ReportingExportSettings
        {
            Scaling = settings.ScoreScaling is null ? null : new ReportingScalingSettings(settings.ScoreScaling.Min, settings.ScoreScaling.Max),
            ExcludeNonScoredItems = settings.ExcludeNonScoredItems,
            Groups = settings.Groups.Select(group => new ItemPorting.SyreRia.ReportingGroupSettings
            {
                Ident = group.Ident,
                Title = group.Title,
                TagGroupName = group.TagGroupName,
                TagValueName = group.TagValueName,
            }).ToArray()
        };
    }
}
