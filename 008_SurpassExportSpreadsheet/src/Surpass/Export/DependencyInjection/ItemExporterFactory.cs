/*
 * Picks the exporter for an item from its runtime type and, for choice questions, its IsSurvey
 * flag. That choice becomes an item type and row type pair, and IItemExporter of that pair is
 * resolved from the service provider. The MRQ arm is tested before the MCQ arm, so a type matching
 * both gets the MRQ exporter. Anything unmatched goes to the Item exporter with OtherTypeItemRow.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using Surpass.Export.Spreadsheet;

namespace Surpass.Export.DependencyInjection;

public class ItemExporterFactory(IServiceProvider services) : IItemExporterFactory
{
    public Surpass.Export.Spreadsheet.IItemExporter GetExporter(Surpass.Export.Spreadsheet.Item item)
    {
        return item switch
        {
            MultipleResponseQuestion mrq =>
                mrq.IsSurvey
                    ? GetExporter(typeof(MultipleResponseQuestion), typeof(RowSurveyMrq))
                    : GetExporter(typeof(MultipleResponseQuestion), typeof(RowMrq)),
            MultipleChoiceQuestion mcq =>
                 mcq.IsSurvey
                    ? GetExporter(typeof(MultipleChoiceQuestion), typeof(RowSurveyMcq))
                    : GetExporter(typeof(MultipleChoiceQuestion), typeof(RowMcq)),
            EitherOrQuestion => GetExporter(typeof(EitherOrQuestion), typeof(RowEitherOr)),
            ItemSet => GetExporter(typeof(ItemSet), typeof(RowItemSet)),
            _ => GetExporter(typeof(Surpass.Export.Spreadsheet.Item), typeof(OtherTypeItemRow))
        };
    }

    private Surpass.Export.Spreadsheet.IItemExporter GetExporter(Type itemType, Type rowType)
    {
        var type = typeof(IItemExporter<,>).MakeGenericType(itemType, rowType);
        // GetRequiredService throws when the closed pair is not registered. The cast needs the
        // registered exporter to implement the non-generic interface.
        return (Surpass.Export.Spreadsheet.IItemExporter)services.GetRequiredService(type);
    }
}
