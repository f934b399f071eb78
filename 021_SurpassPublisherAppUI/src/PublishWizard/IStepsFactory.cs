/*
 * Builds a StepsCollection for a publish wizard, either for items with their scored ids in a given
 * format or for one adaptive test, each with a package file path.
 */
using System.Collections.Generic;

namespace Surpass.Publisher.App.UI.PublishWizard
{
    public interface IStepsFactory
    {
        StepsCollection BuildItemsPublishSteps(PublishFormat format, string packageFilePath, IEnumerable<PublishingItem> items, IEnumerable<long> scoredItemsIds);
        StepsCollection BuildAdaptiveTestPublishSteps(AdaptiveTestContent test, string packageFilePath);
    }
}
