/*
 * Wires the SyreRia exporter into the item porting configuration's service collection: the test
 * exporter that callers resolve, the assessment exporter it calls, one closed exporter and
 * validator per item type, and the helpers those share. Each service here is registered as
 * transient, so every resolution creates a new instance and no instance is shared between
 * resolutions.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.Export.SyreRia;
using Surpass.Export.SyreRia.DependencyInjection;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.DependencyInjection;

public static class SyreRiaRegistrations
{
    /// <summary>
    /// Registers the SyreRia QTI exporter with the item provider it publishes from. Each item type
    /// gets its own closed exporter and validator, since the factories resolve them by exact type;
    /// an item of any other type is reported as not supported.
    /// </summary>
    public static void UseSyreRiaExport(this ItemPortingConfiguration configuration)
    {
        // Adds the providers that items are read through before the exporter's own services; if
        // both register a service, the registration added later is the one resolved when a single
        // instance is requested.
        configuration.UseSyreRiaSurpassApiDataProviders();

        // A new item type needs both an IItemExporter<T> and an IItemValidator<T> line for that
        // exact type; with only the exporter, the validator factory has nothing to return and
        // throws. A subtype is not covered by its base type's line, and the three page types share
        // the generic BasicPageExporter and BasicPageValidator, closed on each page type in turn.
        configuration.Services
            .AddTransient<ISyreRiaTestExporter, SyreRiaTestExporter>()
            .AddTransient<IItemExporterFactory, SyreRia.DependencyInjection.ItemExporterFactory>()
            .AddTransient<IItemValidatorFactory, SyreRia.DependencyInjection.ItemValidatorFactory>()
            .AddTransient<IAssessmentExporter, AssessmentExporter>()
            .AddTransient<IItemExporter<InformationPage>, BasicPageExporter<InformationPage>>()
            .AddTransient<IItemValidator<InformationPage>, BasicPageValidator<InformationPage>>()
            .AddTransient<IItemExporter<IntroductionPage>, BasicPageExporter<IntroductionPage>>()
            .AddTransient<IItemValidator<IntroductionPage>, BasicPageValidator<IntroductionPage>>()
            .AddTransient<IItemExporter<FinishPage>, BasicPageExporter<FinishPage>>()
            .AddTransient<IItemValidator<FinishPage>, BasicPageValidator<FinishPage>>()
            .AddTransient<IItemOptionsExporter, ItemOptionsExporter>()
            .AddTransient<IItemOptionsScoringExporter, ItemOptionsScoringExporter>()
            .AddTransient<IItemExporter<MultipleChoiceQuestion>, MultipleChoiceQuestionExporter>()
            .AddTransient<IItemValidator<MultipleChoiceQuestion>, MultipleChoiceQuestionValidator>()
            .AddTransient<IItemExporter<MultipleResponseQuestion>, MultipleResponseQuestionExporter>()
            .AddTransient<IItemValidator<MultipleResponseQuestion>, MultipleResponseQuestionValidator>()
            .AddTransient<IItemExporter<EitherOrQuestion>, EitherOrQuestionExporter>()
            .AddTransient<IItemValidator<EitherOrQuestion>, EitherOrQuestionValidator>()
            .AddTransient<IItemExporter<HotspotQuestion>, HotspotQuestionExporter>()
            .AddTransient<IItemValidator<HotspotQuestion>, HotspotQuestionValidator>()
            .AddTransient<IHotspotResponseExporter, HotspotResponseExporter>()
            .AddTransient<IHotspotScoringExporter, HotspotScoringExporter>()
            .AddTransient<IHotspotFileGenerator, HotspotFileGenerator>()
            .AddTransient<IHtmlValidator, HtmlValidator>()
            .AddTransient<IHtmlImgTagValidator, HtmlImgTagValidator>()
            .AddTransient<IAdditionalInfoExporter, AdditionalInfoExporter>()
            .AddTransient<IMultimediaComponentExporter, MultimediaComponentExporter>()
            .AddTransient<IEnemiesExporter, EnemiesExporter>()
            .AddTransient<ITagsExporter, TagsExporter>()
            .AddTransient<ISourceMaterialExporter, SourceMaterialExporter>()
            .AddTransient<IMediaExporter, MediaExporter>()
            .AddTransient<IPacsimMediaExporter, PacsimMediaExporter>()
            .AddTransient<IUniqueIdGenerator, UniqueIdGenerator>()
            .AddTransient<IXmlSerializer, XmlSerializer>()
            .AddTransient<ISyreRiaCpfGenerator, SyreRiaCpfGenerator>()
            .AddTransient<IDriverConfigGenerator, DriverConfigGenerator>();
    }
}
