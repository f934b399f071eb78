/*
 * Loads id/reference options through a caller-supplied async function and exposes them for
 * selection. Loading, permission-denied and empty states drive IsEnabled and Watermark.
 * StartLoading first calls Reset, which cancels any earlier load, so a superseded request cannot
 * publish its results. On success the first option is selected; a Forbidden error marks filtering
 * as not permitted, and other AppException errors go to an error dialog. TestFormSelectorModel
 * adds a required check so that Validate reports a missing test form.
 */
using System.ComponentModel.DataAnnotations;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Surpass.Publisher.UI.Views._ExportExamsInternals
{
    public class IdReferenceSelectorModel : ObservableValidator
    {
        private IEnumerable<IdReferenceItemModel> _all = Array.Empty<IdReferenceItemModel>();
        private IdReferenceItemModel? _selected;
        private bool _isFilteringForbiden;

        private readonly IViewRouter _router;
        private readonly string _entityNamePlural;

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
                ClearErrors(nameof(Selected));
            }
        }

        public string Watermark
        {
            get
            {
                // Shows no text while options exist or a load is running. Otherwise it explains
                // why the list is empty, for example "No test forms available" for
                // TestFormSelectorModel.
                if (All.Any() || IsLoading)
                    return string.Empty;

                return _isFilteringForbiden
                    ? $"You do not have the relevant permissions to filter by {_entityNamePlural}"
                    : $"No {_entityNamePlural} available";
            }
        }

        /// <summary>
        /// Counts loading requests: setting IsLoading true increments the count and false
        /// decrements it. The count is clamped at zero so that extra false sets, such as the one
        /// from Reset, cannot push it negative.
        /// </summary>
        private int _loadingCount = 0;
        public bool IsLoading
        {
            get => _loadingCount > 0;
            private set
            {
                if (value)
                    _loadingCount++;
                else
                    _loadingCount = Math.Max(0, _loadingCount - 1);

                OnPropertyChanged();
                OnPropertyChanged(nameof(IsEnabled));
                OnPropertyChanged(nameof(Watermark));
            }
        }

        public bool IsLoaded { get; set; }

        public bool IsEnabled => All.Any() && !IsLoading && !_isFilteringForbiden;

        private CancellationTokenSource? _loadingCTS;
        public async void StartLoading(
            Func<CancellationToken, Task<IEnumerable<IdReferenceDto>>> getOptionsAsync)
        {
            Reset();

            _loadingCTS = new CancellationTokenSource();
            var ct = _loadingCTS.Token;

            try
            {
                IsLoading = true;
                var testForms = await getOptionsAsync(ct);
                // This check runs after the await, so a load that Reset cancelled while awaiting
                // does not overwrite a newer load's options, even if the function ignored the
                // token.
                ct.ThrowIfCancellationRequested();

                All = testForms.Select(x => new IdReferenceItemModel(x.Id, x.Reference)).ToArray();
                // Selects the first option, or null when the list is empty.
                Selected = All.FirstOrDefault();
                IsLoaded = true;
            }
            catch (OperationCanceledException)
            {
                // Escape
            }
            catch (AppException ex) when (ex.ErrorCode == AppErrorCode.Forbidden)
            {
                // Permission denial is not shown as an error; the flag makes Watermark explain the
                // empty list and keeps IsEnabled false.
                _isFilteringForbiden = true;
                IsLoaded = true;
            }
            catch (AppException ex)
            {
                _router.ShowErrorDialog(ex.Message);
            }
            finally
            {
                IsLoading = false;
            }
        }

        public void Reset()
        {
            IsLoading = false;
            IsLoaded = false;

            // Cancelling lets an in-flight StartLoading end through its OperationCanceledException
            // branch without publishing its options.
            _loadingCTS?.Cancel();
            _loadingCTS?.Dispose();
            _loadingCTS = null;

            All = [];
            Selected = null;

            OnPropertyChanged(nameof(IsEnabled));
        }

        public void Validate()
        {
            ValidateAllProperties();
        }
    }

    public class TestFormSelectorModel : IdReferenceSelectorModel
    {
        public TestFormSelectorModel(IViewRouter router) : base(router, "test forms") { }

        /// <summary>
        /// Overridden only to carry the Required attribute, so Validate flags a null selection; the
        /// base model puts no attribute on Selected.
        /// </summary>
        [Required(ErrorMessage = "Test Form is required.")]
        public override IdReferenceItemModel? Selected
        {
            get => base.Selected;
            set => base.Selected = value;
        }
    }
}
