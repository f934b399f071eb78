/*
 * Collects the flows and package files for one multimedia component, in the fixed order text,
 * MathML, then media. Text and MathML go through a single HtmlExporter built from the settings and
 * the style flag. Media goes through the injected IMediaExporter.
 */
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public class MultimediaComponentExporter : IMultimediaComponentExporter
{
    private readonly IMediaExporter _mediaExporter;

    public MultimediaComponentExporter(IMediaExporter mediaExporter)
    {
        _mediaExporter = mediaExporter;
    }

    public MultimediaComponentExportResult Export(
        MultimediaComponent component,
        ExportSettings settings,
        bool keepTextStyles)
    {
        var flows = new List<Flow>();
        var files = new List<FileEntry>();

        var htmlExporter = new HtmlExporter(settings, keepTextStyles);

        if (!string.IsNullOrEmpty(component.Text))
        {
            var result = htmlExporter.Export(component.Text);
            flows.AddRange(result.Html);
            files.AddRange(result.Images);
        }

        if (!string.IsNullOrEmpty(component.MathMl))
        {
            var result = htmlExporter.Export(component.MathMl);
            // Only the HTML flows of the MathML export are kept; any images it yields are not
            // added to the files.
            flows.AddRange(result.Html);
        }

        // Media the exporter rejects is skipped silently, and the component still exports its text
        // parts.
        if (component.Media is not null && _mediaExporter.TryExport(component.Media, settings, out var mediaResult))
        {
            var mediaFlow = mediaResult.Material.ToFlow();
            // Because of the short-circuit, IsImage (which throws on unknown extensions) is only
            // reached for media the exporter has already accepted.
            if (settings.IsImageZoom && MediaHelper.IsImage(component.Media.Metadata.FileExtension))
            {
                mediaFlow.AddScalefactors(ScalefactorGenerator.Generate());
            }
            flows.Add(mediaFlow);
            files.Add(mediaResult.File);
        }

        // A component with nothing exported still returns one flow, holding an empty text
        // material.
        if (!flows.Any())
        {
            var material = new MaterialType
            {
                Matcontent = { new MattextType { Value = string.Empty } }
            };
            flows.Add(material.ToFlow());
        }

        return new(flows, files);
    }
}
