/*
 * Turns an assessment export result into a file package. Each ExportAsync overload runs the basic
 * or adaptive assessment export and hands the result to one packing step, which serializes the
 * items and assessment documents, generates the driver configuration, and then generates the
 * project file that refers to those three by path. The work is synchronous: each task is already
 * complete when it is returned, and cancellation is checked only once, before the export starts.
 */
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

/// <summary>
/// Packs what AssessmentExporter builds: "{project}_assessment.xml", "{project}_items.xml", the
/// project file "{project}.cpf" that names both, "{project}.DriverConfig.zip" and the media under
/// "{project}_assets".
/// </summary>
public class SyreRiaTestExporter : ISyreRiaTestExporter
{
    private readonly IAssessmentExporter _assessmentExporter;
    private readonly IXmlSerializer _xmlSerializer;
    private readonly ISyreRiaCpfGenerator _cpfGenerator;
    private readonly IDriverConfigGenerator _driverConfigGenerator;

    public SyreRiaTestExporter(IAssessmentExporter assessmentExporter, IXmlSerializer xmlSerializer,
        ISyreRiaCpfGenerator cpfGenerator, IDriverConfigGenerator driverConfigGenerator)
    {
        _assessmentExporter = assessmentExporter;
        _xmlSerializer = xmlSerializer;
        _cpfGenerator = cpfGenerator;
        _driverConfigGenerator = driverConfigGenerator;
    }

    public Task<ExportResult> ExportAsync(BasicTest test, ExportSettings settings, CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        return Task.FromResult(Pack(_assessmentExporter.ExportBasicAssessment(test, settings), settings));
    }

    public Task<ExportResult> ExportAsync(AdaptiveTest test, ExportSettings settings, CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        return Task.FromResult(Pack(_assessmentExporter.ExportAdaptiveAssessment(test, settings), settings));
    }

    private ExportResult Pack(AssessmentExportResult result, ExportSettings settings)
    {
        var itemsFile = Serialize($"{settings.ProjectName}_items.xml", result.ItemsContent);
        var assessmentFile = Serialize($"{settings.ProjectName}_assessment.xml", result.AssessmentContent);
        var driverConfig = _driverConfigGenerator.Generate(settings.ProjectName);
        // The project file is generated last because it needs the relative paths of the other
        // three entries.
        var cpf = _cpfGenerator.Generate(settings, driverConfig.RelativePath, itemsFile.RelativePath, assessmentFile.RelativePath);

        FileEntry[] files = [cpf, driverConfig, itemsFile, assessmentFile, .. result.Medias];
        return new ExportResult(new FilePackage(files), result.Report);
    }

    private InMemoryFile Serialize(string fileName, QuestestinteropType? content)
    {
        // A missing document is still written, as an empty QTI root, so both XML files always
        // appear in the package.
        using var stream = _xmlSerializer.Serialize(content ?? new QuestestinteropType());
        return new InMemoryFile(fileName, stream.ToArray());
    }
}
