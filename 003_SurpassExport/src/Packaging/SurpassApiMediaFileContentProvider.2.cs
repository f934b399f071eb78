/*
 * Fetches a media file from the Surpass API by the Guid in its logical path. The file name comes
 * from the response's Content-Disposition header, and its normalized extension is used to look up
 * a thumbnail generator.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Caching.Memory;
using Surpass.Common.SurpassApi;
using Surpass.Export.DependencyInjection;
using Surpass.Common.SurpassApi.Models;
using System.Net.Http.Headers;

namespace Surpass.Export.Packaging
{
    public class SurpassApiMediaFileContentProvider : IFileContentProvider<MediaFile>
    {
        private readonly IThumbnailGeneratorResolver _thumbnailGenerators;
        private readonly ISurpassApiClientScoped _repository;
        private readonly IMemoryCache _memoryCache;

        public SurpassApiMediaFileContentProvider(
            IThumbnailGeneratorResolver thumbnailGenerators,
            ISurpassApiClientScoped repository,
            IMemoryCache memoryCache)
        {
            _thumbnailGenerators = thumbnailGenerators;
            this._repository = repository;
            this._memoryCache = memoryCache;
        }

        public async Task<MediaFile> GetFileContentAsync(string logicalPath, CancellationToken cancellationToken)
        {
            if (string.IsNullOrWhiteSpace(logicalPath))
            {
                throw new ArgumentNullException(nameof(logicalPath));
            }

            // Anything that is not a Guid fails here with ArgumentException; for example, a path
            // such as "media/a.png" is rejected.
            if (!Guid.TryParse(logicalPath, out Guid id))
            {
                throw new ArgumentException($"Unable to read media id from path '{logicalPath}'.");
            }
            var response = await _repository.GetClient().GetMediaFileAsync(id);
            HttpContentHeaders contentHeaders = response.ContentHeaders;
            string filename = contentHeaders.ContentDisposition.FileName;
            string mediaType = contentHeaders.ContentType.MediaType;

            // Path.GetExtension yields the dotted suffix, for example ".png" for "a.png", which is
            // normalized the same way as the resolver's registration keys.
            string extension = FileUtility.NormalizeExtension(Path.GetExtension(filename));
            var resizedResult = await _repository.GetClient().GetResizedInfoAsync(id);
            var resizedInfo = resizedResult.Content;
            // No lookup is made when normalization gives null.
            IThumbnailGenerator? thumbnailGenerator = extension == null
                                                      ? null
                                                      : _thumbnailGenerators.Resolve(extension);
            return new MediaFile
            {
                Id = id,
                Filename = filename,
                ContentType = response.ContentType,
                ContentAsFunc = (token) => response.Content.ReadAsStreamAsync()
            };
        }
    }
}
