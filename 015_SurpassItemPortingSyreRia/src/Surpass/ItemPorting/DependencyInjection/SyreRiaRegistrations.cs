/*
 * Registers every service that SyreRia export needs on the configuration's service collection,
 * each as transient, so each resolution builds a new instance with no state shared between uses.
 * The registrations cover the test and assessment exporters, the exporter and validator factories,
 * an exporter and a validator for each page and question type, the option, hotspot, HTML, media
 * and metadata helpers, XML serialization, and generators for CPF, driver config, readme and
 * scored report output.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.ItemPorting.DependencyInjection;
using Surpass.ItemPorting.SyreRia;
using Surpass.ItemPorting.SyreRia.DependencyInjection;
using Surpass.ItemPorting.SyreRia.Serialization;

namespace Surpass.ItemPorting.DependencyInjection;

/// <summary>
/// Static holder for the extension method, so callers can opt into SyreRia export from their own
/// configuration code.
/// </summary>
public static class SyreRiaRegistrations
{
    /// <summary>
    /// Calling this twice appends every registration again: a single resolve then returns the last
    /// one added, while a resolve of IEnumerable returns both.
    /// </summary>
    public static void UseSyreRiaExport(this ItemPortingConfiguration configuration)
    {
        // AddTransient returns the same collection, which allows chaining. The three page types
        // share BasicPageExporter and BasicPageValidator closed over each type, while the four
        // question types each get a dedicated exporter and validator.
        configuration.Services
            .AddTransient<ISyreRiaTestExporter, SyreRiaTestExporter>()
            .AddTransient<IItemExporterFactory, ItemExporterFactory>()
            .AddTransient<IItemValidatorFactory, ItemValidatorFactory>()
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
            .AddTransient<IDriverConfigGenerator, DriverConfigGenerator>()
            .AddTransient<IReadmeFileGenerator, ReadmeFileGenerator>()
            .AddTransient<IScoredReportGenerator, ScoredReportGenerator>();
    }
}
