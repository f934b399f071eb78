namespace Surpass.Export.Spreadsheet;

/// <summary>
/// Exports an item set with only the shared item columns; it adds nothing to the base Export, so
/// the row never gets purpose or score columns.
/// </summary>
public class ItemSetModelToRowExporter(
    IMultimediaComponentFormatter multimediaComponentFormatter,
    IEnemyItemsFormatter enemyItemsFormatter,
    ISourceMaterialFormatter sourceMaterialFormatter,
    IToolFormatter toolFormatter)
    : ItemModelToRowExporter<ItemSet, RowItemSet>(
        multimediaComponentFormatter, enemyItemsFormatter, sourceMaterialFormatter, toolFormatter);
