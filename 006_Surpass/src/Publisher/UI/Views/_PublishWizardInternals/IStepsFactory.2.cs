/*
 * Builds the publish wizard's step collection, either for chosen items in a given format or for an
 * adaptive test, each targeting a package file path.
 */
using System.Collections.Generic;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;

public interface IStepsFactory
{
    StepsCollection BuildItemsPublishSteps(PublishFormat format, string packageFilePath, IEnumerable<PublishingItem> items, IEnumerable<long> scoredItemsIds, IEnumerable<ItemReference> itemsReferences);

    StepsCollection BuildAdaptiveTestPublishSteps(AdaptiveTestContent test, string packageFilePath);
}
