/*
 * Raw item data from the data context, including the tag groups used to decide default scoring.
 */
using Surpass.Domain;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

public record ItemDto
{
    public long Id { get; init; }
    public string SurpassId { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public ItemType Type { get; init; } = ItemType.None;
    public string TypeName { get; init; } = string.Empty;
    public Subject Subject { get; init; } = new();
    public IEnumerable<TagGroup> TagGroups { get; init; } = [];
    /// <summary>
    /// True for basic pages and survey items, which are mapped as not scorable.
    /// </summary>
    public bool IsBasicPageOrSurvey => Type.IsBasicPage() || Type.IsSurveyItem();
}
