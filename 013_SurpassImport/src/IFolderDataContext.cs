namespace Surpass.Import;

public interface IFolderDataContext
{
    /// <summary>
    /// Creates a folder in the subject, at the top level when no parent is given.
    /// </summary>
    Task<PostResponseDto> CreateFolderAsync(string name, string subjectReference, long? parentFolderId, CancellationToken ct);
}
