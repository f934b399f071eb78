/*
 * Turns an item's enemies into a single QTI metadata field.
 */
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public interface IEnemiesExporter
{
    QtimetadatafieldType Export(IEnumerable<EnemyItem> enemies);
}
