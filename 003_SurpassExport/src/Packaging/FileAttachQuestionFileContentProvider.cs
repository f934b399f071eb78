/*
 * Supplies one attachment of a file-attach question response. Attachments are held in a file cache
 * under a key made of exam keycode, item id and position. A cache hit is returned straight away.
 * On a miss, one item-response API call decodes every attachment from base64 and caches each one.
 * The requested one is then read back from the cache. Each cached file is deleted when its
 * returned stream is disposed, so the other attachments of the item stay cached until they are
 * requested.
 */
using Surpass.Common.SurpassApi;
using SurpassApiSdk.DataContracts.ItemResponse;

namespace Surpass.Export.Packaging;

public class FileAttachQuestionFileContentProvider : FileContentProvider<FileAttachQuestionFileEntry>
{
    private readonly IFileCache _cache;
    private readonly ISurpassApisFactory _apisFactory;

    public FileAttachQuestionFileContentProvider(IFileCache cache, ISurpassApisFactory apisFactory)
    {
        _cache = cache;
        _apisFactory = apisFactory;
    }

    public override async Task<Stream> GetContentAsync(FileAttachQuestionFileEntry file, CancellationToken ct)
    {
        // Example: keycode "K1", item "I7", index 2 gives key "K1_I7_2".
        var cacheKey = GetFileCacheKey(file.ExamKeycode, file.ItemSurpassId, file.Index);
        {
            // Returning the stream hands ownership to the caller, and disposing it removes this
            // cache entry.
            if (_cache.TryGetFile(cacheKey, deleteFileOnStreamDispose: true, out var cachedData))
            {
                return cachedData;
            }
        }

        {
            // A response whose resource key is not the file-attach type yields no files, so the
            // final lookup below throws.
            var response = await _apisFactory.CreateItemResponsesApi()
                .GetItemResponseByKeycodeAsync(file.ExamKeycode, file.ItemSurpassId, ct)
                .ConfigureAwait(false);
            // One API call returns all attachments of the item, so every file of the item is
            // cached by its position. The requested index is then read back from the cache.
            var files = new[] { response }
                .Where(r => r.ResourceKey == ItemResponseResourceKey.FILEATTACHQUESTIONTYPERESOURCE)
                .Select(d => d.Resource)
                .Cast<ItemResponseFileAttachQuestionTypeResource>()
                .SelectMany(fa => fa.Files)
                .Select(f => Convert.FromBase64String(f.Content))
                .ToArray();
            for (var index = 0; index < files.Length; index++)
            {
                var data = files[index];
                // Keys use the loop position, so they match the Index values that entries carry.
                var key = GetFileCacheKey(file.ExamKeycode, file.ItemSurpassId, index);
                var dataStream = new MemoryStream(data);
                // Each memory stream is disposed once its bytes have been copied into the cache.
                await using (dataStream.ConfigureAwait(false))
                {
                    await _cache.AddFileAsync(key, dataStream, ct)
                        .ConfigureAwait(false);
                }
            }
        }
        // An index at or beyond the attachment count finds nothing and throws. For example, index
        // 3 of an item with three attachments fails.
        return _cache.TryGetFile(cacheKey, deleteFileOnStreamDispose: true, out var data2)
            ? data2
            : throw new InvalidOperationException("File not found");
    }

    private static string GetFileCacheKey(string keycode, string surpassId, int index) => $"{keycode}_{surpassId}_{index}";
}
