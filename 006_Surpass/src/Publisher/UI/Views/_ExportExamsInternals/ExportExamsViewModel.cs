/*
 * Holds validated input models for exporting exams: a date range that keeps From no later than To,
 * and a selector that loads id/reference options asynchronously. Loads are made cancellable
 * through a token source and tracked with a counter. A subclass makes the selection required, and
 * an attribute requires an anonymisation CSV path only when candidate details are anonymised. Each
 * setter clears its own errors, so rules are checked again only when Validate runs.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Surpass.Publisher.Features.ScriptsHtmlExport;
using System.ComponentModel.DataAnnotations;

namespace Surpass.Publisher.UI.Views._ExportExamsInternals;

public class DateRangeFilterModel : ObservableValidator
{
    private DateTime? _from = DateTime.Now;
    private DateTime? _to = DateTime.Now;

    [Required(ErrorMessage = "Date Range is required.")]
    public DateTime? From {
        get => _from;
        set {
            SetProperty(ref _from, value);
            // If From moves past To, To is pulled forward. From Mar 5 with To Mar 1 sets To to Mar
            // 5, and To's setter then sees no conflict, so the setters do not loop. A null on
            // either side compares false and shifts nothing.
            if (value > To)
                To = value;

            // Clearing here means Required is only checked again when Validate is called.
            ClearErrors(nameof(From));
        }
    }

    [Required(ErrorMessage = "Date Range is required.")]
    public DateTime? To {
        get => _to;
        set {
            SetProperty(ref _to, value);
            // This mirrors From: setting To before From pulls From back to the same value.
            if (value < From)
                From = value;

            ClearErrors(nameof(To));
        }
    }

    /// <summary>
    /// MinDate is fixed, while MaxDate is read again at each access.
    /// </summary>
    public DateTime MinDate => new DateTime(2020, 1, 1);
    public DateTime MaxDate => DateTime.Now;

    public void Validate() => ValidateAllProperties();
}

public class IdReferenceSelectorModel : ObservableValidator
{
    private readonly IViewRouter _router;
    private readonly string _entityNamePlural;
    private CancellationTokenSource _loadingCTS;
    /// <summary>
    /// The counter lets IsLoading stay true while more than one load has marked itself as started.
    /// </summary>
    private int _loadingCount = 0;
    private bool _isFilteringForbiden;

    private IEnumerable<IdReferenceItemModel> _all = Array.Empty<IdReferenceItemModel>();
    private IdReferenceItemModel _selected;

    public IdReferenceSelectorModel(IViewRouter router, string entityNamePlural)
    {
        _router = router;
        _entityNamePlural = entityNamePlural;
    }

    public IEnumerable<IdReferenceItemModel> All {
        get => _all;
        private set {
            SetProperty(ref _all, value);
            OnPropertyChanged(nameof(IsEnabled));
            OnPropertyChanged(nameof(Watermark));
        }
    }

    public virtual IdReferenceItemModel Selected {
        get => _selected;
        set {
            SetProperty(ref _selected, value);
            ClearErrors(nameof(Selected));
        }
    }

    /// <summary>
    /// The text is empty while options exist or loading is in progress. Otherwise it shows the
    /// permission message when access was forbidden, else the "none available" message.
    /// </summary>
    public string Watermark =>
        All.Any() || IsLoading
        ? string.Empty
        : _isFilteringForbiden
        ? $"You do not have the relevant permissions to filter by {_entityNamePlural}"
        : $"No {_entityNamePlural} available";

    public bool IsLoading {
        get => _loadingCount > 0;
        private set {
            if (value) {
                _loadingCount++;
            } else {
                // Setting false decrements the counter but never below zero, so extra calls are
                // harmless.
                _loadingCount = Math.Max(0, _loadingCount - 1);
            }

            OnPropertyChanged(nameof(IsLoading));
            OnPropertyChanged(nameof(IsEnabled));
            OnPropertyChanged(nameof(Watermark));
        }
    }

    /// <summary>
    /// This is a plain auto-property, so setting it raises no change notification.
    /// </summary>
    public bool IsLoaded { get; set; }
    public bool IsEnabled => All.Any() && !IsLoading && !_isFilteringForbiden;

    /// <summary>
    /// Calls Reset to cancel any earlier load, then awaits the supplied loader with a fresh token.
    /// On success it publishes the options and preselects the first one, or null if there are none.
    /// </summary>
    public async void StartLoading(Func<CancellationToken, Task<IEnumerable<IdReferenceDto>>> getOptionsAsync)
    {
        Reset();

        _loadingCTS = new CancellationTokenSource();
        var ct = _loadingCTS.Token;

        try {
            IsLoading = true;
            var options = await getOptionsAsync(ct);
            // If Reset or another StartLoading ran during the await, the token is cancelled and
            // this throws, so a superseded result is dropped.
            ct.ThrowIfCancellationRequested();

            All = options
                .Select(x => new IdReferenceItemModel(x.Id, x.Reference))
                .ToArray();
            Selected = All.FirstOrDefault();

            IsLoaded = true;
        } catch (OperationCanceledException) {
            // No-op
        } catch (AppException ex) when (ex.ErrorCode == AppErrorCode.Forbidden) {
            // A Forbidden error counts as loaded, but the selector stays disabled and the
            // watermark shows the permissions message.
            _isFilteringForbiden = true;
            IsLoaded = true;
        } catch (AppException ex) {
            // Other application errors are shown in a dialog, and IsLoaded stays false.
            _router.ShowErrorDialog(ex.Message);
        } finally {
            IsLoading = false;
        }
    }

    public void Reset()
    {
        IsLoading = false;
        IsLoaded = false;

        // The token is cancelled before it is disposed, so a load still awaiting sees the
        // cancellation when it resumes.
        _loadingCTS?.Cancel();
        _loadingCTS?.Dispose();
        _loadingCTS = null;

        All = Array.Empty<IdReferenceItemModel>();
        Selected = null;

        OnPropertyChanged(nameof(IsEnabled));
    }

    public void Validate() => ValidateAllProperties();
}

public class TestFormSelectorModel : IdReferenceSelectorModel
{
    /// <summary>
    /// "test forms" fills in the watermark messages.
    /// </summary>
    public TestFormSelectorModel(IViewRouter router)
        : base(router, "test forms")
    { }

    /// <summary>
    /// Only this override carries Required, so the base selector accepts a null selection.
    /// </summary>
    [Required(ErrorMessage = "Test Form is required.")]
    public override IdReferenceItemModel Selected {
        get => base.Selected;
        set => base.Selected = value;
    }
}

public class AnonymisationCsvRequiredAttribute : ValidationAttribute
{
    public AnonymisationCsvRequiredAttribute()
    {
        ErrorMessage = "Anonymisation .csv file is required";
    }

    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        // The cast assumes the attribute sits on an ExportExamsViewModel property. Any other
        // instance throws here.
        var instance = (ExportExamsViewModel)validationContext.ObjectInstance;
        var stringValue = (string?)value;

        // A CSV path is required only when the selected style is Anonymised; for any other style,
        // an empty value passes.
        if (instance.SelectedCandidateDetailsStyle.Value == CandidateDetailsStyle.Anonymised &&
            string.IsNullOrEmpty(stringValue))
        {
            return new ValidationResult(this.ErrorMessage);
        }

        return ValidationResult.Success;
    }
}
