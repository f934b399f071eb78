/*
 * Lazily fetches the tag groups for the distinct subject references of a set of items. It starts
 * the service request on first call and hands the same task to every later caller, until Dispose
 * cancels it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;

public class TagGroupsSnapshot : IDisposable
{
    private readonly ITagGroupsSnapshotService _service;
    private readonly string[] _subjectsReferences;

    private Task<TagGroup[]>? _request;
    private CancellationTokenSource? _requestCts;
    private bool _disposed;

    public TagGroupsSnapshot(ITagGroupsSnapshotService service, IEnumerable<PublishingItem> exportedItems)
    {
        // Duplicate subject references are removed, so the service receives each subject once.
        _subjectsReferences = exportedItems.Select(x => x.SubjectReference).Distinct().ToArray();
        _service = service;
    }

    public async Task<IEnumerable<TagGroup>> GetTagGroupsAsync()
    {
        try
        {
            _requestCts ??= new CancellationTokenSource();
            _request ??= _service.GetTagGroupsAsync(_subjectsReferences, _requestCts.Token);
            return await _request;
        }
        catch (OperationCanceledException)
        {
            // A cancelled request, such as one stopped by Dispose, gives callers an empty list
            // instead of an exception.
            return [];
        }
    }

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }

        _requestCts?.Cancel();
        _requestCts?.Dispose();
        GC.SuppressFinalize(this);
        _disposed = true;
    }
}
