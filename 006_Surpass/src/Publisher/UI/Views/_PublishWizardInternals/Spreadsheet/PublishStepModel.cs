/*
 * Builds the read-only summary for the spreadsheet wizard's final step from the shared
 * SpreadsheetPublishSettings: format, destination, identifier, the included column names grouped
 * as item attributes and item content, and the tag export mode. The two private collectors turn
 * the data inclusion flags into display names, which the summary joins one per line.
 */
using System.Collections.Generic;
using System.Linq;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.Spreadsheet;

public class PublishStepModel(IPublishService publishService, IViewRouter router, SpreadsheetPublishSettings settings) : PublishStepModelBase(publishService, router, settings)
{
    public override SpreadsheetPublishSettings Settings => (SpreadsheetPublishSettings)base.Settings;

    /// <summary>
    /// Each entry is a Named&lt;string&gt; with the displayed value first and its label second.
    /// Because this is an iterator, the settings are read when the summary is enumerated, not when
    /// the method is called.
    /// </summary>
    protected override IEnumerable<Named<string>> GenerateSummary()
    {
        yield return new Named<string>(Settings.Format.GetDescription(), "Publishing Format");
        yield return new Named<string>(Settings.PackageFilePath, "Save Destination");
        yield return new Named<string>(Settings.ContentSettings.ItemIdentifier.GetDescription(), "Identifier");

        var itemContentColumnNames = CollectItemAttributeColumnNames();
        // A group with no selected flags is left out of the summary rather than shown empty. For
        // example, with only Score and Citations on, the "Item Attributes" value is "Score" and
        // "Citations" on two lines.
        if (itemContentColumnNames.Count > 0)
        {
            yield return new Named<string>(string.Join(System.Environment.NewLine, itemContentColumnNames), "Item Attributes");
        }

        var itemAttributeColumnNames = CollectItemContentColumnNames();
        if (itemAttributeColumnNames.Count > 0)
        {
            yield return new Named<string>(string.Join(System.Environment.NewLine, itemAttributeColumnNames), "Item Content");
        }

        yield return new Named<string>(Settings.Tags.ExportMode.GetDescription(), "Tag Configuration");
    }

    /// <summary>
    /// Column names come out in the fixed order of these checks, not in the order the flags appear
    /// on the data inclusion step.
    /// </summary>
    private List<string> CollectItemAttributeColumnNames()
    {
        var itemContent = Settings.ContentSettings;
        var columnNames = new List<string>();

        if (itemContent.IsSubjectRefIncluded)
        {
            columnNames.Add("Subject");
        }

        if (itemContent.IsScoreIncluded)
        {
            columnNames.Add("Score");
        }

        if (itemContent.IsVersionIncluded)
        {
            columnNames.Add("Version");
        }

        if (itemContent.IsPurposeIncluded)
        {
            columnNames.Add("Purpose");
        }

        if (itemContent.IsTestFormEnemiesIncluded)
        {
            columnNames.Add("Test From Enemies");
        }

        if (itemContent.IsSectionEnemiesIncluded)
        {
            columnNames.Add("Section Enemies");
        }

        if (itemContent.IsCitationsIncluded)
        {
            columnNames.Add("Citations");
        }

        return columnNames;
    }

    /// <summary>
    /// Same pattern for the content flags. The labels are display text and need not match the
    /// property names; IsAnswerOptionsSettingsIncluded, for example, shows as "Answer Option
    /// Randomisation".
    /// </summary>
    private List<string> CollectItemContentColumnNames()
    {
        var itemContent = Settings.ContentSettings;
        var columnNames = new List<string>();

        if (itemContent.IsQuestionTextIncluded)
        {
            columnNames.Add("Question Text");
        }

        if (itemContent.IsAnswerOptionsIncluded)
        {
            columnNames.Add("Answer Options");
        }

        if (itemContent.IsCorrectAnsweIncluded)
        {
            columnNames.Add("Correct Answer/Key");
        }

        if (itemContent.IsOptionLabelsIncluded)
        {
            columnNames.Add("Answer Option Labels");
        }

        if (itemContent.IsToolsIncluded)
        {
            columnNames.Add("Tools");
        }

        if (itemContent.IsAnswerOptionsSettingsIncluded)
        {
            columnNames.Add("Answer Option Randomisation");
        }

        if (itemContent.IsMediaIncluded)
        {
            columnNames.Add("Media");
        }

        if (itemContent.IsSourceMaterialIncluded)
        {
            columnNames.Add("Source Material");
        }

        return columnNames;
    }
}
