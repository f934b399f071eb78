/*
 * Resolves services from the container and assembles the ordered wizard steps for a publish run.
 * For items, the requested format decides which settings object and step models are built; for an
 * adaptive test, only QTI steps are built. Within a run every step receives the same settings
 * instance, so choices made in earlier steps reach the publish step. A single TagGroupsSnapshot is
 * shared by the tag configuration and reporting groups steps, so they reuse one cached tag group
 * request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Surpass.Publisher.Features.Publish;
using Spreadsheet = Surpass.Publisher.UI.Views._PublishWizardInternals.Spreadsheet;
using SyreRiaQti = Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;
using InDesign = Surpass.Publisher.UI.Views._PublishWizardInternals.AdobeInDesign;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;

public class StepsFactory(IServiceProvider services) : IStepsFactory
{
    public StepsCollection BuildItemsPublishSteps(
        PublishFormat format,
        string packageFilePath,
        IEnumerable<PublishingItem> items,
        IEnumerable<long> scoredItemsIds,
        IEnumerable<ItemReference> itemsReferences
    )
    {
        // Every exporting options step receives this same list of three publish formats, whichever
        // format was requested.
        var supportedFormats = new[] { PublishFormat.SyreRiaQtiItems, PublishFormat.Spreadsheet, PublishFormat.AdobeInDesign };
        var itemIds = items.Select(x => x.Id).ToArray();
        var router = services.GetRequiredService<IViewRouter>();
        var publishService = services.GetRequiredService<IPublishService>();
        var tagGroupSnapshotService = services.GetRequiredService<ITagGroupsSnapshotService>();
        // The snapshot is built before the switch, so it is also created for InDesign, whose steps
        // do not receive it; its constructor enumerates items a second time after the id
        // projection above.
        var tagGroupsSnapshot = new TagGroupsSnapshot(tagGroupSnapshotService, items);

        switch (format)
        {
            case PublishFormat.Spreadsheet:
                // Spreadsheet settings get only item ids, while the QTI and InDesign branches take
                // item references instead.
                var spreadsheetSettings = new SpreadsheetPublishSettings
                {
                    PackageFilePath = packageFilePath,
                    ItemIds = itemIds
                };

                return new StepsCollection(
                    new Spreadsheet.ExportingOptionsStepModel(router, spreadsheetSettings, supportedFormats),
                    new Spreadsheet.DataInclusionStepModel(spreadsheetSettings),
                    new TagConfigurationStepModel(router, tagGroupsSnapshot, spreadsheetSettings),
                    new Spreadsheet.PublishStepModel(publishService, router, spreadsheetSettings)
                );
            case PublishFormat.SyreRiaQtiItems:
                // The help page URI is copied from configuration into the settings here, and the
                // options object itself is also passed to the exporting step.
                var syreRiaExportOptions = services.GetRequiredService<IOptions<SyreRiaExportOptions>>();
                var qtiSettings = new QtiItemsPublishSettings
                {
                    PackageFilePath = packageFilePath,
                    ItemReferences = itemsReferences,
                    ScoredItemsIds = scoredItemsIds,
                    HelpPageUri = syreRiaExportOptions.Value.HelpPageUri
                };

                return new StepsCollection(
                    new SyreRiaQti.ExportingOptionsStepModel(router, syreRiaExportOptions, qtiSettings, supportedFormats),
                    new TagConfigurationStepModel(router, tagGroupsSnapshot, qtiSettings),
                    new SyreRiaQti.ReportingGroupsStepModel(router, tagGroupsSnapshot, qtiSettings),
                    new SyreRiaQti.AdvancedSettingsStepModel(qtiSettings),
                    new SyreRiaQti.PublishStepModel(publishService, router, qtiSettings)
                );
            case PublishFormat.AdobeInDesign:
                var inDesignSettings = new InDesignPublishSettings
                {
                    PackageFilePath = packageFilePath,
                    ItemReferences = itemsReferences
                };

                return new StepsCollection(
                    new InDesign.ExportingOptionsStepModel(router, inDesignSettings, supportedFormats),
                    new InDesign.PublishStepModel(publishService, router, inDesignSettings)
                );
            default:
                // Any other PublishFormat value ends here with NotSupportedException.
                throw new NotSupportedException($"Publication format '{format}' is not supported");
        }
    }

    public StepsCollection BuildAdaptiveTestPublishSteps(AdaptiveTestContent test, string packageFilePath)
    {
        var router = services.GetRequiredService<IViewRouter>();
        var syreRiaExportOptions = services.GetRequiredService<IOptions<SyreRiaExportOptions>>();
        var tagGroupSnapshotService = services.GetRequiredService<ITagGroupsSnapshotService>();
        var publishService = services.GetRequiredService<IPublishService>();
        var settings = BuildQtiAdaptiveTestPublishSettings(test, packageFilePath, syreRiaExportOptions.Value.HelpPageUri);
        // The adaptive section is always read, while intro, experimental and outro may be null.
        // Concat drops the null ones, so tag groups are looked up for every item the test
        // contains.
        var items = Concat(test.AdaptiveContent.Items, test.IntroContent?.Items, test.ExperimentalContent?.Items, test.OutroContent?.Items);
        var tagGroupsSnapshot = new TagGroupsSnapshot(tagGroupSnapshotService, items);

        // Unlike the items path, this exporting step is built without the supported formats list.
        return new StepsCollection(
            new SyreRiaQti.ExportingOptionsStepModel(router, syreRiaExportOptions, settings),
            new TagConfigurationStepModel(router, tagGroupsSnapshot, settings),
            new SyreRiaQti.ReportingGroupsStepModel(router, tagGroupsSnapshot, settings),
            new SyreRiaQti.AdvancedSettingsStepModel(settings),
            new SyreRiaQti.PublishStepModel(publishService, router, settings)
        );
    }

    /// <summary>
    /// Each absent optional section maps to a null source list and an empty id array, so the id
    /// properties are never null. AdaptiveContent is read without a null check.
    /// </summary>
    private static QtiAdaptiveTestPublishSettings BuildQtiAdaptiveTestPublishSettings(AdaptiveTestContent test, string packageFilePath, Uri? helpPageUri)
    {
        return new QtiAdaptiveTestPublishSettings
        {
            IntroContentSourceList = test.IntroContent?.ItemListRef,
            IntroContentItemIds = test.IntroContent?.Items.ToArray(x => x.Id) ?? [],
            ExperimentalContentSourceList = test.ExperimentalContent?.ItemListRef,
            ExperimentalContentItemIds = test.ExperimentalContent?.Items.ToArray(x => x.Id) ?? [],
            AdaptiveContentSourceList = test.AdaptiveContent.ItemListRef,
            AdaptiveContentItemIds = test.AdaptiveContent.Items.ToArray(x => x.Id),
            OutroContentSourceList = test.OutroContent?.ItemListRef,
            OutroContentItemIds = test.OutroContent?.Items.ToArray(x => x.Id) ?? [],
            PackageFilePath = packageFilePath,
            HelpPageUri = helpPageUri,
        };
    }

    /// <summary>
    /// Chains the non-null sequences lazily in argument order. For example, with intro null the
    /// result yields adaptive, then experimental, then outro items; an all-null call yields an
    /// empty sequence.
    /// </summary>
    private static IEnumerable<T> Concat<T>(params IEnumerable<T>?[] lists)
    {
        IEnumerable<T> output = [];

        foreach (var list in lists.Where(x => x is not null))
        {
            output = output.Concat(list!);
        }

        return output;
    }
}
