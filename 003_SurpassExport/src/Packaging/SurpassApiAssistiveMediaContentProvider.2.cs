/*
 * Resolves an assistive media item by id. The logical path must be a Guid, the Surpass API returns
 * the item's view model, and the media file it points to is fetched through the injected MediaFile
 * provider. The result combines the id, the view model's name and that media file.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Caching.Memory;
using Surpass.Common.SurpassApi;
using Surpass.Common.SurpassApi.Models;

namespace Surpass.Export.Packaging
{
    public class SurpassApiAssistiveMediaContentProvider : IFileContentProvider<AssistiveMediaFile>
    {
        private readonly ISurpassApiClientScoped _repository;
        private readonly IFileContentProvider<MediaFile> _mediaFileContentProvider;
        private readonly IMemoryCache _memoryCache;

        public SurpassApiAssistiveMediaContentProvider(
            ISurpassApiClientScoped repository,
            IFileContentProvider<MediaFile> mediaFileContentProvider,
            IMemoryCache memoryCache)
        {
            this._repository = repository;
            this._mediaFileContentProvider = mediaFileContentProvider;
            this._memoryCache = memoryCache;
        }

        public async Task<AssistiveMediaFile> GetFileContentAsync(string logicalPath, CancellationToken cancellationToken)
        {
            // Null, empty and whitespace-only paths all raise ArgumentNullException before any
            // Guid parse is tried.
            if (string.IsNullOrWhiteSpace(logicalPath))
            {
                throw new ArgumentNullException(nameof(logicalPath));
            }

            if (!Guid.TryParse(logicalPath, out Guid id))
            {
                throw new ArgumentException($"Unable to read assistive media id from path '{logicalPath}'.");
            }
            var client = _repository.GetClient();
            var resp = await client.GetAssistiveMediaForAssistiveMediaViewAsync(id);
            var assistiveMediaViewModel = resp.Content;

            // MediaFilePath becomes the media provider's logical path; with the Surpass API media
            // provider registered alongside this one, that path must itself parse as a Guid.
            MediaFile mediaFile = await _mediaFileContentProvider.GetFileContentAsync(
                assistiveMediaViewModel.MediaFilePath, cancellationToken).ConfigureAwait(false);

            return new AssistiveMediaFile
            {
                Id = id,
                Name = assistiveMediaViewModel.Name,
                MediaFile = mediaFile
            };
        }
    }
}
