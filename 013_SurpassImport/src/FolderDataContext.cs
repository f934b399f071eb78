using Surpass.Common.SurpassApi;
using SurpassApiSdk.DataContracts.Base;
using SurpassApiSdk.DataContracts.Folder;

namespace Surpass.Import;

/// <summary>
/// Creates folders in a subject's item bank through an API client created once per context
/// instance.
/// </summary>
public class FolderDataContext : IFolderDataContext
{
    private readonly SurpassApis _api;

    public FolderDataContext(ISurpassApisFactory apisFactory)
    {
        _api = apisFactory.Create();
    }

    public Task<PostResponseDto> CreateFolderAsync(string name, string subjectReference, long? parentFolderId, CancellationToken ct)
    {
        var folder = new FolderInputResource
        {
            Name = name,
            Subject = new Resource { Reference = subjectReference },
            ParentFolderId = (int?)parentFolderId,
        };
        return PostResponses.PostAsync(() => _api.Primary.PostFolderAsync(folder, ct));
    }
}
