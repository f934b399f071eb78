/*
 * Holds the switches that choose which parts of an item are output, starting with how the item is
 * identified; every part is included until a caller sets its flag to false.
 */
namespace Surpass.Publisher.Features.Publish;

/// <summary>
/// As a record, two instances with the same flag values compare equal.
/// </summary>
public record ItemContent
{
    public ItemIdentifierType ItemIdentifier { get; set; } = ItemIdentifierType.Composite;

    public bool IsSubjectRefIncluded { get; set; } = true;
    public bool IsScoreIncluded { get; set; } = true;
    public bool IsScoreSettingsIncluded { get; set; } = true;
    public bool IsCitationsIncluded { get; set; } = true;

    /// <summary>
    /// Test-form enemies and section enemies have separate flags, so either can be dropped alone.
    /// </summary>
    public bool IsTestFormEnemiesIncluded { get; set; } = true;
    public bool IsSectionEnemiesIncluded { get; set; } = true;

    public bool IsVersionIncluded { get; set; } = true;
    public bool IsPurposeIncluded { get; set; } = true;
    public bool IsQuestionTextIncluded { get; set; } = true;
    public bool IsOptionLabelsIncluded { get; set; } = true;
    public bool IsAnswerOptionsIncluded { get; set; } = true;
    public bool IsAnswerOptionsSettingsIncluded { get; set; } = true;
    public bool IsCorrectAnsweIncluded { get; set; } = true;

    public bool IsToolsIncluded { get; set; } = true;
    public bool IsMediaIncluded { get; set; } = true;
    public bool IsSourceMaterialIncluded { get; set; } = true;
}
