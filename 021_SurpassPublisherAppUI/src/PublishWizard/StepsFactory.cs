/*
 * Builds the ordered wizard step lists and resolves the router, the publish service and, for QTI,
 * the options and tag-group service from the service provider on each call. All steps in a list
 * share one settings object, so the choices made in earlier steps are what the publish step uses.
 * Item publishing picks a spreadsheet or a QTI step sequence by format. Adaptive test publishing
 * always gets the QTI sequence, with settings built from the sections of the test.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Surpass.Publisher.App.UI.PublishWizard
{
    public class StepsFactory(IServiceProvider services)
        : IStepsFactory
    {
        private readonly IServiceProvider _services = services;

        public StepsCollection BuildItemsPublishSteps(
            PublishFormat format,
            string packageFilePath,
            IEnumerable<PublishingItem> items,
            IEnumerable<long> scoredItemsIds)
        {
            // All three formats are offered to the exporting options step, and PublishWizardModel
            // rebuilds the list through this method when the user picks a different one.
            var availableFormats = new[]
            {
                PublishFormat.SyreRiaQti,
                PublishFormat.SpreadsheetAllTags,
                PublishFormat.SpreadsheetSelectTags
            };
            // Item ids are taken once into an array; the QTI branch enumerates items again for the
            // tag-groups snapshot.
            var itemIds = items.Select(x => x.Id).ToArray();
            var router = _services.GetRequiredService<IViewRouter>();
            var publishService = _services.GetRequiredService<IPublishWizardService>();

            switch (format)
            {
                // The all-tags and select-tags branches differ only in their settings type; both
                // produce a two-step list.
                case PublishFormat.SpreadsheetAllTags:
                {
                    var settings = new Spreadsheet.SpreadsheetItemsPublishSettings
                        { PackageFilePath = packageFilePath, ItemIds = itemIds };

                    return new StepsCollection(
                    [
                        new Spreadsheet.ExportingOptionsStepModel(router, settings, availableFormats),
                        new Spreadsheet.PublishStepModel(publishService, router, settings)
                    ]);
                }
                case PublishFormat.SpreadsheetSelectTags:
                {
                    var settings = new Spreadsheet.SpreadsheetItemTagsPublishSettings
                        { PackageFilePath = packageFilePath, ItemIds = itemIds };

                    return new StepsCollection(
                    [
                        new Spreadsheet.ExportingOptionsStepModel(router, settings, availableFormats),
                        new Spreadsheet.PublishStepModel(publishService, router, settings)
                    ]);
                }
                case PublishFormat.SyreRiaQti:
                {
                    var options = _services.GetRequiredService<IOptions<SyreRiaExportOptions>>();
                    var tagGroupsService = _services.GetRequiredService<ITagGroupsSnapshotService>();
                    // HelpPageUri comes from the configured export options, and the scored item
                    // ids pass through unchanged.
                    var settings = new QtiItemsPublishSettings
                        { PackageFilePath = packageFilePath, ItemIds = itemIds, HelpPageUri = options.Value.HelpPageUri, ScoredItemsIds = scoredItemsIds };
                    // A single snapshot is shared by the tag configuration and reporting groups
                    // steps, so both work from the same tag groups.
                    var tagGroupsSnapshot = new TagGroupsSnapshot(tagGroupsService, items);

                    // Five steps in a fixed order, with the publish step last so that Publish
                    // becomes available only at the end of the wizard.
                    return new StepsCollection(
                    [
                        new ExportingOptionsStepModel(router, options, settings, availableFormats),
                        new TagConfigurationStepModel(router, tagGroupsSnapshot, settings),
                        new ReportingGroupsStepModel(router, tagGroupsSnapshot, settings),
                        new AdvancedSettingsStepModel(settings),
                        new PublishStepModel(publishService, router, settings)
                    ]);
                }
                default:
                    // Any format other than the three above throws.
                    throw new NotSupportedException($"Publication format '{format}' is not supported");
            }
        }

        public StepsCollection BuildAdaptiveTestPublishSteps(AdaptiveTestContent test, string packageFilePath)
        {
            var router = _services.GetRequiredService<IViewRouter>();
            var options = _services.GetRequiredService<IOptions<SyreRiaExportOptions>>();
            var tagGroupsService = _services.GetRequiredService<ITagGroupsSnapshotService>();
            var publishService = _services.GetRequiredService<IPublishWizardService>();
            var settings = BuildQtiAdaptiveTestPublishSettings(test, packageFilePath, options.Value.HelpPageUri);

            // The intro, experimental and outro sections may be null and are skipped by Concat;
            // the adaptive section is dereferenced directly.
            var testItems = Concat(
                test.AdaptiveContent.Items,
                test.IntroContent?.Items,
                test.ExperimentalContent?.Items,
                test.OutroContent?.Items);
            var tagGroupsSnapshot = new TagGroupsSnapshot(tagGroupsService, testItems);

            return new StepsCollection(
            [
                new ExportingOptionsStepModel(router, options, settings),
                new TagConfigurationStepModel(router, tagGroupsSnapshot, settings),
                new ReportingGroupsStepModel(router, tagGroupsSnapshot, settings),
                new AdvancedSettingsStepModel(settings),
                new PublishStepModel(publishService, router, settings)
            ]);
        }

        /// <summary>
        /// A missing optional section gives a null source list and an empty id array; for example,
        /// a test with no outro gets OutroContentSourceList null and OutroContentItemIds [].
        /// </summary>
        private static QtiAdaptiveTestPublishSettings BuildQtiAdaptiveTestPublishSettings(
            AdaptiveTestContent test,
            string packageFilePath,
            Uri helpPageUri)
        {
            return new QtiAdaptiveTestPublishSettings
            {
                PackageFilePath = packageFilePath,
                HelpPageUri = helpPageUri,
                IntroContentSourceList = test.IntroContent?.ItemListRef,
                IntroContentItemIds = test.IntroContent?.Items.Select(x => x.Id).ToArray() ?? [],
                ExperimentalContentSourceList = test.ExperimentalContent?.ItemListRef,
                ExperimentalContentItemIds = test.ExperimentalContent?.Items.Select(x => x.Id).ToArray() ?? [],
                AdaptiveContentSourceList = test.AdaptiveContent.ItemListRef,
                AdaptiveContentItemIds = test.AdaptiveContent.Items.Select(x => x.Id).ToArray(),
                OutroContentSourceList = test.OutroContent?.ItemListRef,
                OutroContentItemIds = test.OutroContent?.Items.Select(x => x.Id).ToArray() ?? []
            };
        }

        /// <summary>
        /// Lazily chains the non-null sequences in argument order; if every argument is null, it
        /// returns an empty sequence.
        /// </summary>
        private static IEnumerable<T> Concat<T>(params IEnumerable<T>[] lists)
        {
            var result = Enumerable.Empty<T>();

            foreach (var list in lists.Where(x => x is not null))
            {
                result = result.Concat(list);
            }

            return result;
        }
    }
}
