using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;

namespace Surpass.Common.Wpf.Controls;

/// <summary>
/// A list that loads its items page by page: Reload starts over for new arguments, and
/// LoadNextCommand (what the LazyLoading behaviour runs when the end of the list comes into view)
/// appends the next page until the total count that the pages report is reached.
/// </summary>
public abstract class LazyItemsSource<TItem, TArgs> : ObservableCollection<TItem>
{
    private CancellationTokenSource? _cts;
    private TArgs? _args;
    private bool _hasArgs;
    private int _totalCount;
    private bool _isLoading;

    protected LazyItemsSource()
    {
        LoadNextCommand = new RelayCommand(() => _ = LoadNextItemsAsync(), () => HasMoreItems && !IsLoading);
    }

    public ICommand LoadNextCommand { get; }

    public bool IsLoading
    {
        get => _isLoading;
        private set
        {
            _isLoading = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsLoading)));
        }
    }

    public bool HasMoreItems => _hasArgs && Count < _totalCount;

    /// <summary>
    /// Drops the items and any load still running, then loads the first page for the arguments.
    /// </summary>
    public Task ReloadAsync(TArgs args)
    {
        _cts?.Cancel();
        _cts = new CancellationTokenSource();
        _args = args;
        _hasArgs = true;
        _totalCount = 0;
        IsLoading = false;
        Clear();
        return LoadAsync(_cts);
    }

    private Task LoadNextItemsAsync() =>
        HasMoreItems && !IsLoading && _cts is not null ? LoadAsync(_cts) : Task.CompletedTask;

    private async Task LoadAsync(CancellationTokenSource cts)
    {
        IsLoading = true;
        try
        {
            var batch = await LoadNextAsync(_args!, Count, cts.Token);
            // A reload while this page was on its way makes it stale.
            if (cts.IsCancellationRequested) return;
            foreach (var item in batch.Data)
            {
                Add(item);
            }
            _totalCount = batch.TotalCount;
        }
        catch (OperationCanceledException)
        {
        }
        finally
        {
            if (cts == _cts) IsLoading = false;
        }
    }

    /// <summary>
    /// Loads one page for the arguments, skipping the items already loaded.
    /// </summary>
    protected abstract Task<Batch<TItem>> LoadNextAsync(TArgs args, int skip, CancellationToken cancellationToken);
}
