/*
 * Copies a tag group's name and the values whose item-set flag equals isItemSet, so item tags and
 * set tags stay separate.
 */
using Surpass.Api.Oapi.Items;

namespace Surpass.Publisher.App.UI.MainView.PublishItemsTab;

internal static class MapTagGroup
{
    static public TagGroup From(Api.Oapi.Items.TagGroup tagGroup, bool isItemSet)
    {
        return new TagGroup
        {
            Name = tagGroup.Name,
            Values = tagGroup.TagValues.Where(x => x.IsItemSetTag == isItemSet).Select(x => x.Value).ToArray(),
        };
    }
}
