
/*
 * Imports one item by collecting dependency warnings, building the create model and sending it to
 * the data context. It then merges the outcome into a result that holds the returned id, the item
 * name and every message. Validation never blocks the create call; its warnings only travel with
 * the result.
 */
namespace Surpass.Import;

public class ItemImporter : IItemImporter
{
    private readonly IItemCreationDependenciesValidator _dependenciesValidator;
    private readonly IItemResourceBuilder _modelBuilder;
    private readonly IItemsDataContext _dataContext;

    public ItemImporter(
        IItemCreationDependenciesValidator dependenciesValidator,
        IItemResourceBuilder modelBuilder,
        IItemsDataContext dataContext)
    {
        _dependenciesValidator = dependenciesValidator;
        _modelBuilder = modelBuilder;
        _dataContext = dataContext;
    }

    public async Task<ItemImportResult> ImportItemAsync(
        Item item, CreationDependencies dependencies,
        CancellationToken ct)
    {
        IEnumerable<ErrorMessage> validationMessages = _dependenciesValidator.Validate(item, dependencies);

        var model = _modelBuilder.Build(item, dependencies);

        PostResponseDto response = await _dataContext.CreateItemAsync(model, ct).ConfigureAwait(false);

        // The id stays nullable and is passed on without a check.
        long? id = response.Id;
        string name = item.Name;
        var messages = new List<ErrorMessage>();
        // Server errors come first at Error level, each written as the code, a space and the
        // message, so code X with message M becomes "X M". Validator warnings follow.
        messages.AddRange(response.Errors.Select(x => new ErrorMessage(ErrorLevel.Error, $"{x.ErrorCode} {x.Message}")));
        messages.AddRange(validationMessages);

        return new ItemImportResult(id, name, messages);
    }
}
