/*
 * Exports the additional HTML and MathML of an item, optionally keeping text styles.
 */
namespace Surpass.Export.SyreRia;

public interface IAdditionalInfoExporter
{
    AdditionalInfoExportResult Export(IHasAdditionalInfo source, ExportSettings settings, bool keepTextStyles);
}
