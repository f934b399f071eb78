/*
 * Fetches the tag groups for the exported items' distinct subject references once and keeps the
 * pending task, so every caller awaits the same request. Dispose cancels that request, and a
 * cancelled request yields an empty list instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Surpass.Common.Wpf.ComponentLibrary.Helpers;
using Surpass.Publisher.Features.Publish;
using Surpass.Publisher.UI;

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
        // Distinct sends each subject reference once; the references are read eagerly, at
        // construction time.
        _subjectsReferences = exportedItems
            .Select(x => x.SubjectReference)
            .Distinct().ToArray();

        _service = service;
    }

    public async Task<IEnumerable<TagGroup>> GetTagGroupsAsync()
    {
        try
        {
            // The first call starts the request, and later calls reuse the same task, so an
            // exception other than cancellation reaches every awaiter.
            _requestCts ??= new CancellationTokenSource();
            _request ??= _service.GetTagGroupsAsync(_subjectsReferences, _requestCts.Token);

            return await _request;
        }
        catch (OperationCanceledException)
        {
            return Array.Empty<TagGroup>();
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
}
