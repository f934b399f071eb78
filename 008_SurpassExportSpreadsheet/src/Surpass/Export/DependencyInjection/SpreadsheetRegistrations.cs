/*
 * Registers the spreadsheet export pipeline: the API data providers, the exporter, both factories,
 * the exporters and validators for each type, the formatters and the Open XML serializer. The
 * exporter registrations must match the item and row type pairs that ItemExporterFactory requests,
 * or GetRequiredService throws during export. Most services are transient. The tools-type
 * provider, the max-responses provider and the media metadata storage are scoped, so one instance
 * of each is shared within a scope.
 */
using Microsoft.Extensions.DependencyInjection;
using Surpass.Export.Spreadsheet;
using Surpass.Export.Spreadsheet.Serialization;

namespace Surpass.Export.DependencyInjection;

public static class SpreadsheetRegistrations
{
    public static void UseSpreadsheetExport(this ItemPortingConfiguration configuration)
    {
        configuration.UseSpreadsheetSurpassApiDataProviders();

        configuration.Services.AddTransient<ISpreadsheetExporter, SpreadsheetExporter>();

        // Item to spreadsheet row format converter
        configuration.Services.AddTransient<IItemExporterFactory, ItemExporterFactory>();
        configuration.Services.AddTransient<IItemValidatorFactory, ItemValidatorFactory>();

        // This is the fallback that ItemValidatorFactory uses for any item type without its own
        // validator.
        configuration.Services.AddTransient<IItemValidator<Item>, ItemValidator<Item>>();

        // The same generic exporter is registered twice, once for each row type, matching the
        // survey and non-survey arms of ItemExporterFactory.
        configuration.Services.AddTransient<IItemExporter<MultipleChoiceQuestion, RowMcq>, McqModelToRowExporter<RowMcq>>();
        configuration.Services.AddTransient<IItemExporter<MultipleChoiceQuestion, RowSurveyMcq>, McqModelToRowExporter<RowSurveyMcq>>();
        configuration.Services.AddTransient<IItemValidator<MultipleChoiceQuestion>, McqModelValidator>();
        configuration.Services.AddTransient<IMcqCorrectAnswerProvider, McqCorrectAnswerProvider>();

        configuration.Services.AddTransient<IItemExporter<MultipleResponseQuestion, RowMrq>, MrqModelToRowExporter<RowMrq>>();
        configuration.Services.AddTransient<IItemExporter<MultipleResponseQuestion, RowSurveyMrq>, MrqModelToRowExporter<RowSurveyMrq>>();
        configuration.Services.AddTransient<IItemValidator<MultipleResponseQuestion>, MrqModelValidator>();

        configuration.Services.AddTransient<IItemExporter<EitherOrQuestion, RowEitherOr>, EitherOrModelToRowExporter>();
        configuration.Services.AddTransient<IItemValidator<EitherOrQuestion>, OptionsChoiceQuestionValidator<EitherOrQuestion>>();

        configuration.Services.AddTransient<IItemExporter<ItemSet, RowItemSet>, ItemSetModelToRowExporter>();
        configuration.Services.AddTransient<IItemValidator<ItemSet>, ItemValidator<ItemSet>>();

        // Catch-all exporter keyed on the base Item type, reached from the default arm of the
        // factory's switch.
        configuration.Services.AddTransient<IItemExporter<Item, OtherTypeItemRow>, OtherTypeItemExporter>();
        configuration.Services.AddTransient<ITagsExporter, TagsExporter>();
        configuration.Services.AddTransient<IItemContentSanitizer, ItemContentSanitizer>();

        configuration.Services.AddTransient<IMultimediaComponentFormatter, MultimediaComponentFormatter>();

        // Scoped, so components resolved in the same scope share one provider instance.
        configuration.Services.AddScoped<IToolsTypesProvider, ToolsTypesProvider>();

        configuration.Services.AddScoped<IMaxResponsesCountProvider, MaxResponsesCountProvider>();

        configuration.Services.AddTransient<INotEmbeddedMediaFormatter, NotEmbeddedMediaFormatter>();
        configuration.Services.AddTransient<ISourceMaterialFormatter, SourceMaterialFormatter>();

        // Scoped, so metadata one component stores during an export is readable by the others in
        // the same scope. Because SetData keeps the first value, later writes for an id change
        // nothing.
        configuration.Services.AddScoped<IMediaMetadataStorage, MediaMetadataStorage>();
        configuration.Services.AddTransient<IEnemyItemsFormatter, EnemyItemsFormatter>();
        configuration.Services.AddTransient<IToolFormatter, ToolFormatter>();

        configuration.Services.AddTransient<IEmbeddedMediaNormalizer, EmbeddedMediaNormalizer>();

        // Excel file serializer.
        configuration.Services.AddTransient<ISpreadsheetSerializer, OpenXmlSerializer>();
    }
}
