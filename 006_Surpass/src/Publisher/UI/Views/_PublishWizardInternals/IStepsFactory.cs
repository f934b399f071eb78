/*
 * Declares a factory that builds the StepsCollection for a publish wizard, either for a set of
 * items with their scored ids and references, or for an adaptive test.
 */
using Surpass.Publisher.Features.Publish;
using Surpass.Publisher.UI.Wizards;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;

public interface IStepsFactory
{
    StepsCollection BuildItemsPublishSteps(
        PublishFormat format,
        string packageFilePath,
        IEnumerable<PublishingItem> items,
        IEnumerable<long> scoredItemsIds,
        IEnumerable<ItemReference> itemsReferences);

    /// <summary>
    /// Unlike the items method, this takes no PublishFormat.
    /// </summary>
    StepsCollection BuildAdaptiveTestPublishSteps(
        AdaptiveTestContent test,
        string packageFilePath);
}
