/*
 * Fetches the tag groups for the distinct subject references of the exported items through the
 * service. It starts one request and hands the same task to every caller. Dispose cancels that
 * request, and a caller awaiting it then receives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti;

/// <summary>
/// Represents a snapshot of tag groups.
/// </summary>
public class TagGroupsSnapshot(
    ITagGroupsSnapshotService service,
    IEnumerable<PublishingItem> exportedItems) : IDisposable
{
    public async Task<IEnumerable<TagGroup>> GetTagGroupsAsync()
    {
        try
        {
            _requestCts ??= new CancellationTokenSource();
            // The task is kept whatever its outcome, so the service is called at most once per
            // snapshot.
            _request ??= _service.GetTagGroupsAsync(_subjectsReferences, _requestCts.Token);
            return await _request;
        }
        catch (OperationCanceledException)
        {
            return [];
        }
    }

    public void Dispose()
    {
        if (!_disposed)
        {
            _requestCts?.Cancel();
            _requestCts?.Dispose();
            GC.SuppressFinalize(this);
            _disposed = true;
        }
    }

    private readonly ITagGroupsSnapshotService _service = service;
    private readonly string[] _subjectsReferences = exportedItems
            .Select(x => x.SubjectReference)
            .Distinct()
            .ToArray();
    private Task<TagGroup[]>? _request;
    private CancellationTokenSource? _requestCts;
    private bool _disposed;
}
