using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

/// <summary>
/// Lists the publish ids of an item's enemies in one metadata field; an enemy item set stands for
/// its items.
/// </summary>
public class EnemiesExporter : IEnemiesExporter
{
    private const string _fieldLabel = "syreria_enemies";

    public QtimetadatafieldType Export(IEnumerable<EnemyItem> enemies) =>
        new()
        {
            Fieldlabel = _fieldLabel,
            Fieldentry = new QtimetadatafieldentryType
            {
                SyreriaList = new SyreriaListType
                {
                    EvsanorEntryField = enemies
                        .SelectMany(enemy => enemy is EnemyItemSet set ? set.Children : [enemy])
                        .Select(enemy => new SyreriaEntryType { Value = enemy.PublishId })
                        .DistinctBy(entry => entry.Value)
                        .ToList()
                }
            }
        };
}
