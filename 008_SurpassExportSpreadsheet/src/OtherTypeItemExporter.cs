namespace Surpass.Export.Spreadsheet;

/// <summary>
/// Any item without a sheet of its own, by its type name: "Essay" for an essay question,
/// "InformationPage" for an information page.
/// </summary>
public class OtherTypeItemExporter(
    IMultimediaComponentFormatter multimediaComponentFormatter,
    IEnemyItemsFormatter enemyItemsFormatter,
    ISourceMaterialFormatter sourceMaterialFormatter,
    IToolFormatter toolFormatter)
    : ItemModelToRowExporter<Item, OtherTypeItemRow>(
        multimediaComponentFormatter, enemyItemsFormatter, sourceMaterialFormatter, toolFormatter)
{
    public override OtherTypeItemRow Export(Item model) =>
        WithQuestionColumns(base.Export(model), model) with
        {
            Type = model.GetType().Name.Replace(nameof(Question), string.Empty)
        };
}
