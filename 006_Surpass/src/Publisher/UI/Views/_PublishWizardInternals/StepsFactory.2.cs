/*
 * Builds the ordered list of wizard steps for publishing either a set of items or an adaptive
 * test, resolving its services from the provider on every call. Within one flow, every step shares
 * a single settings object: earlier steps fill it in and the final publish step receives the same
 * instance. A single TagGroupsSnapshot is shared by the tag steps, so the tag groups are fetched
 * at most once per wizard. The item format chooses between a QTI step list and a spreadsheet one,
 * while adaptive tests always get the QTI list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Surpass.Publisher.Features.Publish;
using Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;
using Surpass.Publisher.UI.Views._PublishWizardInternals.Spreadsheet;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;

public class StepsFactory : IStepsFactory
{
    private readonly IServiceProvider _services;

    public StepsFactory(IServiceProvider services)
    {
        _services = services;
    }

    public StepsCollection BuildItemsPublishSteps(
        PublishFormat format,
        string packageFilePath,
        IEnumerable<PublishingItem> items,
        IEnumerable<long> scoredItemsIds,
        IEnumerable<ItemReference> itemsReferences)
    {
        // Both item flows offer the same two formats in their exporting-options step; the adaptive
        // flow uses the overload without them.
        var consolidationFormats = new[] { PublishFormat.SyreRia, PublishFormat.Spreadsheet };

        // The ids are taken into an array now, while TagGroupsSnapshot enumerates items again
        // separately, so a lazy sequence is walked twice.
        var itemIds = items.Select(x => x.Id).ToArray();

        // GetRequiredService throws InvalidOperationException if a service is not registered, so a
        // missing registration fails here, before any step exists.
        var router = _services.GetRequiredService<IViewRouter>();
        var publishService = _services.GetRequiredService<IPublishService>();
        var tagGroupsService = _services.GetRequiredService<ITagGroupsSnapshotService>();

        // The snapshot only records subject references here; the fetch waits until a step first
        // asks for the tag groups.
        var tagGroups = new TagGroupsSnapshot(tagGroupsService, items);

        switch (format)
        {
            case PublishFormat.SyreRia:
                var packagingOptions =
                    _services.GetRequiredService<IOptions<SyreRiaExportOptions>>();
                var itemsSettings = new QtiItemsPublishSettings
                {
                    HelpPageUri = packagingOptions.Value.HelpPageUri,
                    PackageFilePath = packageFilePath,
                    ItemReferences = itemsReferences,
                    ScoredItemsIds = scoredItemsIds
                };

                // All five steps hold itemsSettings, so choices made in earlier steps are visible
                // to the publish step at the end.
                var syreRiaSteps = new StepModel[]
                {
                    new SyreRiaQti.ExportingOptionsStepModel(router, packagingOptions, itemsSettings,
                        consolidationFormats),
                    new TagConfigurationStepModel(router, tagGroups, itemsSettings),
                    new ReportingGroupsStepModel(router, tagGroups, itemsSettings),
                    new AdvancedSettingsStepModel(itemsSettings),
                    new SyreRiaQti.PublishStepModel(publishService, router, itemsSettings)
                };
                return new StepsCollection(syreRiaSteps);

            case PublishFormat.Spreadsheet:
                // The spreadsheet settings carry only the path and the item ids; the identifier
                // and content flags are filled in later by DataInclusionStepModel.
                var settings = new SpreadsheetPublishSettings { PackageFilePath = packageFilePath, ItemIds = itemIds };
                // Only this flow has the data-inclusion step, and it has no reporting-groups or
                // advanced-settings steps.
                var steps = new StepModel[]
                {
                    new Spreadsheet.ExportingOptionsStepModel(router, settings, consolidationFormats),
                    new DataInclusionStepModel(settings),
                    new TagConfigurationStepModel(router, tagGroups, settings),
                    new Spreadsheet.PublishStepModel(publishService, router, settings)
                };
                return new StepsCollection(steps);

            default:
                // Any other enum value fails while the wizard is being built, not during
                // publishing.
                throw new NotSupportedException($"Publication format '{format}' is not supported");
        }
    }

    public StepsCollection BuildAdaptiveTestPublishSteps(AdaptiveTestContent test, string packageFilePath)
    {
        var router = _services.GetRequiredService<IViewRouter>();
        var packagingOptions =
            _services.GetRequiredService<IOptions<SyreRiaExportOptions>>();
        var tagGroupsService = _services.GetRequiredService<ITagGroupsSnapshotService>();
        var publishService = _services.GetRequiredService<IPublishService>();

        var adaptiveTestsSettings =
            BuildQtiAdaptiveTestPublishSettings(test, packageFilePath, packagingOptions.Value.HelpPageUri);

        // Adaptive content is read without a null check, so it must be present; the other sections
        // may be null and Concat drops them.
        var items = Concat(
            test.AdaptiveContent.Items,
            test.IntroContent?.Items,
            test.ExperimentalContent?.Items,
            test.OutroContent?.Items);

        var tagGroups = new TagGroupsSnapshot(tagGroupsService, items);

        var steps = new StepModel[]
        {
            new SyreRiaQti.ExportingOptionsStepModel(router, packagingOptions, adaptiveTestsSettings),
            new TagConfigurationStepModel(router, tagGroups, adaptiveTestsSettings),
            new ReportingGroupsStepModel(router, tagGroups, adaptiveTestsSettings),
            new AdvancedSettingsStepModel(adaptiveTestsSettings),
            new SyreRiaQti.PublishStepModel(publishService, router, adaptiveTestsSettings)
        };

        return new StepsCollection(steps);
    }

    private static QtiAdaptiveTestPublishSettings BuildQtiAdaptiveTestPublishSettings(
        AdaptiveTestContent test,
        string packageFilePath,
        Uri helpPageUri)
    {
        // A missing optional section becomes a null source list and an empty id array. For
        // example, a test without intro content gives IntroContentSourceList null and
        // IntroContentItemIds empty, never null.
        var result = new QtiAdaptiveTestPublishSettings
        {
            IntroContentSourceList = test.IntroContent?.ItemListRef,
            IntroContentItemIds = test.IntroContent?.Items.ToArray(x => x.Id) ?? Array.Empty<long>(),
            ExperimentalContentSourceList = test.ExperimentalContent?.ItemListRef,
            ExperimentalContentItemIds = test.ExperimentalContent?.Items.ToArray(x => x.Id) ?? Array.Empty<long>(),
            AdaptiveContentSourceList = test.AdaptiveContent.ItemListRef,
            AdaptiveContentItemIds = test.AdaptiveContent.Items.ToArray(x => x.Id),
            OutroContentSourceList = test.OutroContent?.ItemListRef,
            OutroContentItemIds = test.OutroContent?.Items.ToArray(x => x.Id) ?? Array.Empty<long>(),

            PackageFilePath = packageFilePath,
            HelpPageUri = helpPageUri
        };
        return result;
    }


    /// <summary>
    /// Null lists are skipped and the rest are chained lazily in argument order; for (A, null, B)
    /// the result yields A's items and then B's.
    /// </summary>
    private static IEnumerable<T> Concat<T>(params IEnumerable<T>[] lists)
    {
        IEnumerable<T> result = Enumerable.Empty<T>();
        foreach (var list in lists.Where(x => x != null!))
        {
            result = result.Concat(list);
        }

        return result;
    }
}
