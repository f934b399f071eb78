namespace Surpass.Common.SurpassApi.ItemMedia;

/// <summary>
/// Data kept by id for the length of one export.
/// </summary>
public interface IHashStorage<T>
{
    T GetData(long id);

    void SetData(long id, T data);

    bool HasData(long id);

    IEnumerable<long> GetKeys();
}
