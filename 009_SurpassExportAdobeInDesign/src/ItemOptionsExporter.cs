/*
 * Builds the answer options block for choice questions. Each option's answer columns become option
 * content through the multimedia content exporter, with an optional label in front.
 */
namespace Surpass.Export.AdobeInDesign;

public sealed class ItemOptionsExporter : IItemOptionsExporter
{
    private readonly IMultimediaContentExporter _contentExporter;

    public ItemOptionsExporter(IMultimediaContentExporter contentExporter)
    {
        _contentExporter = contentExporter;
    }

    public AnswerOptionsXml Export(IEnumerable<ItemOption> options, ExportContext ctx, bool addLabels)
    {
        var result = new AnswerOptionsXml();
        // OrderBy is stable, so options with equal ExclusiveOption values keep their input order.
        var optionsList = options
            .OrderBy(o => o.ExclusiveOption)
            .ToList();

        for (var i = 0; i < optionsList.Count; i++)
        {
            var option = optionsList[i];
            
            // Options whose columns carry neither text nor media are left out.
            if (!option.AnswerColumns.Any(ac => !string.IsNullOrEmpty(ac.Text) || ac.Media != null))
            {
                continue;
            }

            // The last position is taken from the sorted list, including skipped options, and only
            // that option's content omits the trailing carriage return.
            var isLastOption = i == optionsList.Count - 1;
            var content = _contentExporter.Export<OptionMediaXml>(option.AnswerColumns, ctx, addTrailingCarriageReturn: !isLastOption);
            
            // A label "A" becomes "A "; null leaves the optionLabel element out of the XML.
            string? label = addLabels
                ? option.Label + " "
                : null;

            result.Options.Add(new OptionXml { OptionLabel = label, Content = content });
        }

        return result;
    }
}
