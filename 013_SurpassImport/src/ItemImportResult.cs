namespace Surpass.Import;

/// <summary>
/// The outcome of importing one item; warnings added later leave it successful.
/// </summary>
public record ItemImportResult(long? Id, string Name, IList<ErrorMessage> Errors)
{
    public bool IsSuccess => !Errors.Any(x => x.Level == ErrorLevel.Error);
}
