/*
 * Registers the InDesign export pipeline on the porting configuration as transient services. It
 * adds the Surpass API data providers with default options, then the exporter, its helpers, the
 * HTML sanitizers, and one item exporter per supported item type.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.Export.AdobeInDesign;
using HtmlAgilityPack;
using Surpass.Export.AdobeInDesign.DependencyInjection;

namespace Surpass.Export.DependencyInjection;

public static class AdobeInDesignRegistrations
{
    public static void UseInDesignDocumentExport(this ItemPortingConfiguration configuration)
    {
        configuration.UseAdobeInDesignSurpassApiDataProviders();

        configuration.Services
            .AddTransient<IAdobeInDesignExporter, AdobeInDesignExporter>()
            
            .AddTransient<IItemExporterFactory, AdobeInDesign.DependencyInjection.ItemExporterFactory>()
            .AddTransient<IItemOptionsExporter, ItemOptionsExporter>()
            .AddTransient<IMediaStemExporter, MediaStemExporter>()
            .AddTransient<IStemExporter, StemExporter>()
            .AddTransient<IMultimediaContentExporter, MultimediaContentExporter>()
            .AddTransient<IHtmlToStemContentConverter, HtmlToStemContentConverter>()
            .AddTransient<IMediaValidator, MediaValidator>()
            .AddTransient<IHtmlValidator, HtmlValidator>()
            .AddTransient<IXmlSerializer, XmlSerializer>();

        // All three share the IHtmlSanitizer contract, so HtmlToStemContentConverter receives them
        // together and runs them in this registration order. Whitespace entities and line endings
        // are handled first, then emoji and control characters, then ligatures.
        configuration.Services.AddTransient<IHtmlSanitizer, WhitespaceNormalizer>()
            .AddTransient<IHtmlSanitizer, EmojiSanitizer>()
            .AddTransient<IHtmlSanitizer, LigaturesSanitizer>();

        // Each exporter is keyed by the concrete item type it handles: the item set and three
        // basic page kinds first, then six question types.
        configuration.Services
            .AddTransient<IItemExporter<ItemSet>, ItemSetExporter>()

            .AddTransient<IItemExporter<FinishPage>, FinishPageExporter>()
            .AddTransient<IItemExporter<IntroductionPage>, IntroductionPageExporter>()
            .AddTransient<IItemExporter<InformationPage>, InformationPageExporter>()

            .AddTransient<IItemExporter<NumericalEntryQuestion>, NumericalEntryQuestionExporter>()
            .AddTransient<IItemExporter<EitherOrQuestion>, EitherOrItemExporter>()
            .AddTransient<IItemExporter<EssayQuestion>, EssayItemExporter>()
            .AddTransient<IItemExporter<ShortAnswerQuestion>, ShortAnswerItemExporter>()
            .AddTransient<IItemExporter<MultipleResponseQuestion>, MultipleResponseItemExporter>()
            .AddTransient<IItemExporter<MultipleChoiceQuestion>, MultipleChoiceItemExporter>();
    }
}
