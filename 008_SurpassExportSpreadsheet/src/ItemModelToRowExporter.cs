/*
 * Maps an item model to a row whose cells are already formatted text, and leaves the choice of
 * which cells get written to the row's ExportSettings. A subclass overrides Export, calls the base
 * to get the shared columns, then adds its own columns through record with-expressions.
 * WithQuestionColumns adds the purpose and score columns when the item is a question. The
 * non-generic Export casts the item, runs the typed Export and only then attaches the settings, so
 * no Export override can read them.
 */
namespace Surpass.Export.Spreadsheet;

/// <summary>
/// Fills the columns that every item sheet shares. Formatting the stem, media and source materials
/// records their media in the media storage, so that the files go into the package.
/// </summary>
public abstract class ItemModelToRowExporter<TModel, TRow> : IItemExporter<TModel, TRow>
    where TModel : Item
    where TRow : ItemRow, new()
{
    protected ItemModelToRowExporter(IMultimediaComponentFormatter multimediaComponentFormatter,
        IEnemyItemsFormatter enemyItemsFormatter, ISourceMaterialFormatter sourceMaterialFormatter,
        IToolFormatter toolFormatter)
    {
        MultimediaComponentFormatter = multimediaComponentFormatter;
        EnemyItemsFormatter = enemyItemsFormatter;
        SourceMaterialFormatter = sourceMaterialFormatter;
        ToolFormatter = toolFormatter;
    }

    protected IMultimediaComponentFormatter MultimediaComponentFormatter { get; }

    protected IEnemyItemsFormatter EnemyItemsFormatter { get; }

    protected ISourceMaterialFormatter SourceMaterialFormatter { get; }

    protected IToolFormatter ToolFormatter { get; }

    /// <summary>
    /// Enemy items are split by IsSectionOnly into two cells, so each enemy lands in exactly one of
    /// them. Media items are wrapped as components so the stem formatter can format them too, and a
    /// null Citations becomes an empty string.
    /// </summary>
    public virtual TRow Export(TModel model)
    {
        return new TRow
        {
            PublishId = model.PublishId,
            Name = model.Name,
            SubjectReference = model.Subject.Reference,
            StemComponents = MultimediaComponentFormatter.Format(model.StemComponents.ToArray()),
            Citations = model.Citations ?? string.Empty,
            Version = model.ItemVersion,
            EnemyItems = EnemyItemsFormatter.Format(model.EnemyItems.Where(x => !x.IsSectionOnly)),
            SectionEnemyItems = EnemyItemsFormatter.Format(model.EnemyItems.Where(x => x.IsSectionOnly)),
            ItemSet = model.ItemSet is null ? null : new ItemSetData(model.ItemSet.PublishId, model.ItemSet.Name),
            IsSourceMaterialsSupported = true,
            SourceMaterials = SourceMaterialFormatter.Format(model.SourceMaterials),
            IsMediaItemsSupported = true,
            MediaItems = MultimediaComponentFormatter.Format(model.MediaItems.Select(x => new MultimediaComponent { Media = x }).ToArray()),
            IsToolsSupported = true,
            Tools = model.Tools.Select(ToolFormatter.Format).ToArray()
        };
    }

    /// <summary>
    /// Purpose and score come from questions only; a survey question has no score.
    /// </summary>
    protected static TQuestionRow WithQuestionColumns<TQuestionRow>(TQuestionRow row, Item model)
        where TQuestionRow : RowQuestion =>
        model is Question question
            ? row with
            {
                // A non-question row comes back unchanged, with these flags left at their false
                // defaults. A survey still gets Score filled (Mark 0 gives "0"), but
                // IsScoreSupported is false, so that value stays hidden.
                IsPurposeSupported = true,
                ItemPurpose = question.ItemPurpose.ToString(),
                IsScoreSupported = !question.IsSurvey,
                Score = question.Mark.ToString()
            }
            : row;

    /// <summary>
    /// The cast throws InvalidCastException when the item is not a TModel, so callers must pick the
    /// exporter that matches the item's type.
    /// </summary>
    public ItemRow Export(Item item, ExportSettings settings) => Export((TModel)item) with { ExportSettings = settings };
}
