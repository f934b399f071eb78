/*
 * Backs a drop-down of id/reference options loaded asynchronously. StartLoading resets state, runs
 * the supplied fetch with a fresh cancellation token, fills All and preselects the first option.
 * Reset cancels a fetch still running, so a newer load replaces an older one. IsLoading and All
 * together drive IsEnabled and Watermark, so each of their setters raises change notifications for
 * those derived properties.
 */
using System.Collections;
using System.ComponentModel.DataAnnotations;
using CommunityToolkit.Mvvm.ComponentModel;
using Surpass.Publisher.App.UI;

namespace Surpass.Publisher.App.UI.MainView.ExportExamsTab
{
    public class IdReferenceSelectorModel : ObservableValidator
    {
        private readonly IViewRouter _router;
        private readonly string _entityNamePlural;
        private CancellationTokenSource? _loadingCTS;
        /// <summary>
        /// A counter behind IsLoading: true sets add one, false sets subtract one without going
        /// below zero, and IsLoading is true while the count is above zero.
        /// </summary>
        private int _loadingCount;

        private IEnumerable<IdReferenceItemModel> _all = Array.Empty<IdReferenceItemModel>();
        private IdReferenceItemModel? _selected;

        public IdReferenceSelectorModel(IViewRouter router, string entityNamePlural)
        {
            _router = router;
            _entityNamePlural = entityNamePlural;
        }

        public IEnumerable<IdReferenceItemModel> All
        {
            get => _all;
            private set
            {
                SetProperty(ref _all, value);
                OnPropertyChanged(nameof(IsEnabled));
                OnPropertyChanged(nameof(Watermark));
            }
        }

        public virtual IdReferenceItemModel? Selected
        {
            get => _selected;
            set
            {
                SetProperty(ref _selected, value);
                // Any earlier validation error on Selected is cleared as soon as a new value is
                // set, including null.
                ClearErrors(nameof(Selected));
            }
        }

        /// <summary>
        /// Example: once a load ends with zero options and the count is back to zero, this reads
        /// "No test forms available" for a test form selector; while loading it is empty.
        /// </summary>
        public string Watermark => !All.Any() && IsLoading == false ? $"No {_entityNamePlural} available" : String.Empty;

        public bool IsLoading
        {
            get => _loadingCount > 0;
            private set
            {
                if (value == true)
                    _loadingCount++;
                else
                    _loadingCount = Math.Max(0, _loadingCount - 1); // ensure that there is no underflow due to wrong use

                OnPropertyChanged();
                OnPropertyChanged(nameof(IsEnabled));
                OnPropertyChanged(nameof(Watermark));
            }
        }

        public bool IsEnabled => All.Any() && IsLoading == false;

        public async void StartLoading(Func<CancellationToken, Task<IEnumerable<IdReferenceDto>>> getOptionsAsync)
        {
            // Cancels and drops any earlier load first, so that load's result is thrown away by
            // its own cancellation check instead of overwriting this one.
            Reset();
            _loadingCTS = new CancellationTokenSource();
            var ct = _loadingCTS.Token;

            try
            {
                IsLoading = true;
                var options = await getOptionsAsync(ct);
                // Covers a fetch that returns despite cancellation, so a cancelled load never
                // assigns All.
                ct.ThrowIfCancellationRequested();

                All = options.Select(x => new IdReferenceItemModel(x.Id, x.Reference)).ToArray();
                // Null when the fetch returned no options.
                Selected = All.FirstOrDefault();
            }
            catch (OperationCanceledException)
            {
                // ignore
            }
            catch (AppException e)
            {
                _router.ShowErrorDialog(e.Message);
            }
            finally
            {
                IsLoading = false;
            }
        }

        public void Reset()
        {
            IsLoading = false;

            // Cancelling makes a pending StartLoading throw OperationCanceledException, which it
            // swallows.
            _loadingCTS?.Cancel();
            _loadingCTS?.Dispose();
            _loadingCTS = null;

            All = Array.Empty<IdReferenceItemModel>();
            Selected = null;
            OnPropertyChanged(nameof(IsEnabled));
        }

        public void Validate()
        {
            ValidateAllProperties();
        }
    }
}
