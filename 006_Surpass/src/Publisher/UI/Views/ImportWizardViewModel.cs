/*
 * Runs a two-stage spreadsheet import wizard: validation first, then the import itself.
 * InitializeValidation stores the subject and the add-to-list setting, then starts a validation
 * run without awaiting it. That run fills per-section error levels, counts and infobox texts for
 * column headers, items, media and tag groups. CanImport is re-checked whenever IsLoading changes,
 * so ImportCommand is disabled while validation runs and whenever column headers failed to parse.
 * During import the view model passes itself to the service as IProgress<ImportProgress>, and each
 * Report call updates the step rows, the weighted overall Percent (which reuses counts saved
 * during validation) and the close button caption.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Surpass.Common.Wpf.Controls;
using Surpass.Import;
using Surpass.Import.Spreadsheet;
using Surpass.Publisher.Features.SpreadsheetImport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Publisher.UI.Views;

public partial class ImportWizardViewModel
    : ObservableValidator, IProgress<ImportProgress>, IDisposable
{
    /// <summary>
    /// Used to show error dialogs for AppException failures and the final import report dialog.
    /// </summary>
    private readonly IViewRouter _router;
    /// <summary>
    /// Performs both validation and import; the import receives this instance as its progress sink.
    /// </summary>
    private readonly ISpreadsheetImportService _importService;

    private string _closeButtonCaption = "Cancel";
    private string _stepHeader = "Validation";
    /// <summary>
    /// Set from ValidatePackageAsync; stays null until a validation run returns a result.
    /// </summary>
    private PackageValidationResult? _validationResult;
    private bool _isLoading;
    private bool _isLoaded;
    private bool _hasProcessingErrors;
    private bool _hasImportWarning;
    private bool _isImporting;
    /// <summary>
    /// Copied from ImportSettings in InitializeValidation; decides whether list creation must
    /// finish for completion and whether it gets a share of Percent.
    /// </summary>
    private bool _addItemsToList;
    private int _percent;
    private ProgressState _progressState;
    private string _windowTitle = string.Empty;
    
    // ValidationPage-related.
    private InfoModeEnum _columnHeadersErrorLevel;
    /// <summary>
    /// Column header counts are only used to build ColumnHeadersInfoboxHeader.
    /// </summary>
    private int _columnHeadersErrorCount;
    private int _columnHeadersWarningCount;
    private bool _isSpreadsheetDataVisible;
    private string _columnHeadersInfoboxHeader = string.Empty;
    private string _columnHeadersInfoboxText = string.Empty;
    private InfoModeEnum _itemsErrorLevel;
    /// <summary>
    /// Number of non-importable items; besides the infobox header, it is subtracted from ItemsCount
    /// when weighting progress.
    /// </summary>
    private int _itemsErrorCount;
    private int _itemsCount;
    private bool _visibilityItemExpander;
    private string _itemsInfoboxHeader = string.Empty;
    private string _itemsInfoboxText = string.Empty;
    private InfoModeEnum _mediaErrorLevel;
    /// <summary>
    /// Number of non-importable media; subtracted from MediaCount when weighting progress, so such
    /// media get no share of Percent.
    /// </summary>
    private int _mediaWarningCount;
    private int _mediaCount;
    private bool _visibilityMediaExpander;
    private string _mediaInfoboxHeader = string.Empty;
    private string _mediaInfoboxText = string.Empty;
    private InfoModeEnum _tagErrorLevel;
    /// <summary>
    /// Tag counts only feed the tag infobox header and take no part in the percent calculation.
    /// </summary>
    private int _tagWarningCount;
    private int _tagCount;
    private bool _visibilityTagExpander;
    private string _tagInfoboxHeader = string.Empty;
    private string _tagInfoboxText = string.Empty;

    // Process Status
    public ProgressStatusViewModel FolderCreation { get; } = new ProgressStatusViewModel();
    public ProgressStatusViewModel ImportingMedia { get; } = new ProgressStatusViewModel();
    public ProgressStatusViewModel ImportingItems { get; } = new ProgressStatusViewModel();
    public ProgressStatusViewModel CreatingItemList { get; } = new ProgressStatusViewModel();
    /// <summary>
    /// Complete, Warning and Error carry fixed texts; only their visibility changes, set by Report
    /// and after ImportAsync returns.
    /// </summary>
    public ProgressStatusViewModel Complete { get; } = new ProgressStatusViewModel { Status = "All items were successfully imported." };
    public ProgressStatusViewModel Warning { get; } = new ProgressStatusViewModel { Status = "Some items were successfully imported.\r\nCheck the report to see which items were not imported." };
    public ProgressStatusViewModel Error { get; } = new ProgressStatusViewModel { Status = "No items were imported. Check the report to see why items were not imported." };

    /// <summary>
    /// Owned by this view model and cancelled in Dispose; its token is captured once in the
    /// constructor for validation.
    /// </summary>
    private readonly CancellationTokenSource _validationCts = new();
    private CancellationToken _validationCt;

    public ImportWizardViewModel(IViewRouter router, ISpreadsheetImportService importService)
    {
        // Overrides the field's initial "Validation" through the setter, so bindings get a change
        // notification.
        StepHeader = "Validation:";
        WindowTitle = "Pre-Import Checks";
        _router = router;
        _importService = importService;
        _validationCt = _validationCts.Token;
        // The window to close comes in as the command parameter; a null parameter does nothing.
        CloseCommand = new RelayCommand<IClosable>(Close);
        // AsyncRelayCommand supplies its own cancellation token to ImportAsync, which Dispose
        // triggers through ImportCommand.Cancel.
        ImportCommand = new AsyncRelayCommand(ImportAsync, CanImport);
    }

    public string Subject { get; set; } = string.Empty;

    /// <summary>
    /// Raises PropertyChanged on every assignment, even when the value is unchanged, unlike the
    /// SetProperty-based properties below.
    /// </summary>
    public string WindowTitle
    {
        get => _windowTitle;
        set
        {
            _windowTitle = value;
            OnPropertyChanged(nameof(WindowTitle));
        }
    }

    #region Commands

    public IRelayCommand CloseCommand { get; }
    private void Close(IClosable? window) => window?.Close();

    public IAsyncRelayCommand ImportCommand { get; }
    /// <summary>
    /// Import is blocked while validation is loading and when the column headers could not be
    /// parsed.
    /// </summary>
    private bool CanImport() => !IsLoading && ColumnHeadersErrorLevel != InfoModeEnum.Error;
    /// <summary>
    /// Hides the validation page, shows progress, awaits the service, then adjusts the final status
    /// rows from the returned report.
    /// </summary>
    private async Task ImportAsync(CancellationToken cancellationToken)
    {
        // UI Effect
        IsLoaded = false;
        IsImporting = true;
        WindowTitle = "Importing Items...";

        try
        {
            // While this await is pending, the service can call IProgress.Report on this instance,
            // which drives Percent and the step rows.
            ImportResult importResult = await _importService.ImportPackageAsync(this, cancellationToken);

            // Update status visibility.
            bool hasError = importResult.Report.Any(x => !x.IsSuccess);
            bool hasSuccess = importResult.Report.Any(x => x.IsSuccess);
            if (hasError)
            {
                if (hasSuccess)
                    (Complete.IsVisible, Warning.IsVisible) = (false, true);
                else
                    (Complete.IsVisible, Error.IsVisible) = (false, true);
            }

            // Show report.
            ShowReport(importResult);
        }
        catch (OperationCanceledException)
        {
            // do nothing. this catch is a fallback
        }
        catch (AppException ex)
        {
            // Only AppException gets a dialog and sets HasProcessingErrors; other exception types
            // propagate to the command.
            _router.ShowErrorDialog(ex.Message);
            HasProcessingErrors = true;
        }
    }

    private void ShowReport(ImportResult importResult)
    {
        _router.ShowImportReportDialog(importResult);
    }

    #endregion

    #region Property

    public bool IsLoaded
    {
        get => _isLoaded;
        private set => SetProperty(ref _isLoaded, value);
    }
    
    public bool IsLoading
    {
        get => _isLoading;
        private set
        {
            SetProperty(ref _isLoading, value);
            // Notifies after every assignment so the import button re-queries CanImport as soon as
            // loading starts or ends.
            ImportCommand.NotifyCanExecuteChanged();
        }
    }

    public bool IsImporting
    {
        get => _isImporting;
        private set => SetProperty(ref _isImporting, value);
    }

    public bool HasProcessingErrors
    {
        get => _hasProcessingErrors;
        private set => SetProperty(ref _hasProcessingErrors, value);
    }

    public bool HasImportWarning
    {
        get => _hasImportWarning; 
        private set => SetProperty(ref _hasImportWarning, value);
    }

    public string CloseButtonCaption
    {
        get => _closeButtonCaption;
        private set => SetProperty(ref _closeButtonCaption, value);
    }

    public string StepHeader
    {
        get => _stepHeader;
        private set => SetProperty(ref _stepHeader, value);
    }

    public int Percent
    {
        get => _percent;
        private set => SetProperty(ref _percent, value);
    }

    public ProgressState ProgressState
    {
        get => _progressState;
        private set => SetProperty(ref _progressState, value);
    }

    /// <summary>
    /// A step row appears once its status passes NotStarted, which depends on the ordering of the
    /// ProcessStatus values. Every row is recomputed from the full report on each call.
    /// </summary>
    void IProgress<ImportProgress>.Report(ImportProgress report)
    {
        // UI visibility update.
        StepHeader = "Progress:";
        FolderCreation.IsVisible = report.CreatingFolders > ProcessStatus.NotStarted;
        FolderCreation.Status = report.CreatingFolders switch
        {
            ProcessStatus.InProgress => "Creating Folders ",
            ProcessStatus.Done => "Creating Folders: Done",
            _ => string.Empty
        };
        // The spinner shows only for the step in progress, and not at all once the import has
        // failed.
        FolderCreation.IsAnimationVisible =
            report.CreatingFolders == ProcessStatus.InProgress
            && !report.ImportFailed;
        ImportingMedia.IsVisible = report.ImportingMedia > ProcessStatus.NotStarted;
        // The percentage text is always formatted, even while the row is hidden.
        ImportingMedia.Status = $"Importing Media: {report.ImportingMediaPercent}%";
        ImportingMedia.IsAnimationVisible =
            report.ImportingMedia == ProcessStatus.InProgress
            && !report.ImportFailed;
        ImportingItems.IsVisible = report.ImportingItems > ProcessStatus.NotStarted;
        ImportingItems.Status = $"Importing Items: {report.ImportingItemsPercent}%";
        ImportingItems.IsAnimationVisible =
            report.ImportingItems == ProcessStatus.InProgress
            && !report.ImportFailed;
        CreatingItemList.IsVisible = report.CreatingItemList > ProcessStatus.NotStarted;
        CreatingItemList.Status = report.CreatingItemList switch
        {
            ProcessStatus.InProgress => "Creating List ",
            ProcessStatus.Done => "Creating List: Done",
            _ => string.Empty
        };
        CreatingItemList.IsAnimationVisible =
            report.CreatingItemList == ProcessStatus.InProgress
            && !report.ImportFailed;

        // update status
        bool hasError = report.ImportFailed;
        Error.IsVisible = hasError;

        // Completion needs items done and no failure, plus list creation done when items are being
        // added to a list.
        bool isComplete = !hasError
                && report.ImportingItems == ProcessStatus.Done
                && (!_addItemsToList || (report.CreatingItemList == ProcessStatus.Done));
        Complete.IsVisible = isComplete;

        UpdateOverallImportPercent(report);

        // Success takes precedence over error; any other combination counts as still in progress.
        ProgressState = (isComplete, hasError) switch
        {
            (true, _) => ProgressState.Success,
            (_, true) => ProgressState.Error,
            _ => ProgressState.InProgress
        };
        // The button reads "Stop" while work is running and "Cancel" once the import has finished
        // or failed.
        CloseButtonCaption = (isComplete || hasError) ? "Cancel" : "Stop";
    }
    
    /// <summary>
    /// Folder creation is worth 10 points and list creation 10 (or 0 when not adding to a list);
    /// media and items share the rest in proportion to their valid counts. Example with list
    /// creation: 8 valid media and 24 valid items share 80, giving media weight 0.2 and item weight
    /// 0.6. Folders done and media at 50% give 10 + 10 = 20.
    /// </summary>
    private void UpdateOverallImportPercent(ImportProgress report)
    {
        // Total = 100
        int folderCreatingWeight = 10;
        int itemListWeight = _addItemsToList ? 10 : 0;
        int remainedW = 100 - folderCreatingWeight - itemListWeight;
        
        float validMediaCount = MediaCount - _mediaWarningCount;
        float validItemCount = ItemsCount - _itemsErrorCount;
        float validTotalCount = validMediaCount + validItemCount;
        // When every media and item entry is invalid, no share can be computed, so progress jumps
        // straight to 100 and avoids dividing by zero.
        if (validTotalCount == 0f)
        {
            // All item has error
            Percent = 100;
            return;
        }

        // Media to whole Import Weight
        float remainedScale = remainedW / 100f;
        float mediaWeight = (validMediaCount / validTotalCount) * remainedScale;
        float itemWeight = (validItemCount / validTotalCount) * remainedScale;

        // Weighted percent
        float mediaWeighted = mediaWeight * report.ImportingMediaPercent;
        float itemWeighted = itemWeight * report.ImportingItemsPercent;
        int folderCreatingDone = (report.CreatingFolders == ProcessStatus.Done) ? folderCreatingWeight : 0;
        int itemListCreatingDone = (report.CreatingItemList == ProcessStatus.Done) ? itemListWeight : 0;

        // Update percent
        var rawPercent = folderCreatingDone + mediaWeighted + itemWeighted + itemListCreatingDone;
        // Clamped to 0..100 and rounded half away from zero, so 42.5 becomes 43.
        Percent = (int)Math.Round(Math.Clamp((double)rawPercent, 0, 100), MidpointRounding.AwayFromZero);
    }

    
    /// <summary>
    /// Builds the infobox header. Warning level uses warningCount, so 1 gives "1 Issue found";
    /// Error level uses errorCount, so 3 gives "3 Critical Issues found"; any other level gives an
    /// empty string.
    /// </summary>
    private string GenerateInfoboxText(InfoModeEnum errorLevel, int errorCount, int warningCount) =>
        errorLevel switch
        {
            InfoModeEnum.Warning => $"{warningCount} Issue{(warningCount == 1 ? "" : "s")} found",
            InfoModeEnum.Error => $"{errorCount} Critical Issue{(errorCount == 1 ? "" : "s")} found",
            _ => string.Empty
        };

    /// <summary>
    /// Keeps only messages at the given level and removes duplicates according to ErrorMessage's
    /// equality. Each remaining message becomes a bulleted line, joined with newlines.
    /// </summary>
    private string GenerateInfoboxText(IList<ErrorMessage> errorMessages, ErrorLevel level) =>
        string.Join("\n", errorMessages.Where(x => x.Level == level).Distinct().Select(x => ("• " + x.Message))) ?? "";
    #endregion


    #region Property - Validation Page

    public bool IsSpreadsheetDataVisible
    {
        get => _isSpreadsheetDataVisible;
        private set => SetProperty(ref _isSpreadsheetDataVisible, value);
    }

    /// <summary>
    /// ColumnHeader Validation Expanded row Data
    /// </summary>
    public InfoModeEnum ColumnHeadersErrorLevel
    {
        get => _columnHeadersErrorLevel;
        private set => SetProperty(ref _columnHeadersErrorLevel, value);
    }
    public string ColumnHeadersInfoboxHeader
    {
        get => _columnHeadersInfoboxHeader;
        private set => SetProperty(ref _columnHeadersInfoboxHeader, value);
    }
    public string ColumnHeadersInfoboxText
    {
        get => _columnHeadersInfoboxText;
        private set => SetProperty(ref _columnHeadersInfoboxText, value);
    }

    // Item
    public InfoModeEnum ItemsErrorLevel
    {
        get => _itemsErrorLevel;
        private set => SetProperty(ref _itemsErrorLevel, value);
    }
    public string ItemsInfoboxHeader
    {
        get => _itemsInfoboxHeader;
        private set => SetProperty(ref _itemsInfoboxHeader, value);
    }
    public string ItemsInfoboxText
    {
        get => _itemsInfoboxText;
        private set => SetProperty(ref _itemsInfoboxText, value);
    }
    public int ItemsCount
    {
        get => _itemsCount;
        private set => SetProperty(ref _itemsCount, value);
    }
    public bool VisibilityItemExpander
    {
        get => _visibilityItemExpander;
        private set => SetProperty(ref _visibilityItemExpander, value);
    }

    // Media
    public InfoModeEnum MediaErrorLevel
    {
        get => _mediaErrorLevel;
        private set => SetProperty(ref _mediaErrorLevel, value);
    }
    public string MediaInfoboxHeader
    {
        get => _mediaInfoboxHeader;
        private set => SetProperty(ref _mediaInfoboxHeader, value);
    }
    public string MediaInfoboxText
    {
        get => _mediaInfoboxText;
        private set => SetProperty(ref _mediaInfoboxText, value);
    }
    public int MediaCount
    {
        get => _mediaCount;
        private set => SetProperty(ref _mediaCount, value);
    }
    public bool VisibilityMediaExpander
    {
        get => _visibilityMediaExpander;
        private set => SetProperty(ref _visibilityMediaExpander, value);
    }

    // Tag
    public InfoModeEnum TagErrorLevel
    {
        get => _tagErrorLevel;
        private set => SetProperty(ref _tagErrorLevel, value);
    }
    public string TagInfoboxHeader
    {
        get => _tagInfoboxHeader;
        private set => SetProperty(ref _tagInfoboxHeader, value);
    }
    public string TagInfoboxText
    {
        get => _tagInfoboxText;
        private set => SetProperty(ref _tagInfoboxText, value);
    }
    public int TagCount
    {
        get => _tagCount;
        private set => SetProperty(ref _tagCount, value);
    }
    public bool VisibilityTagExpander
    {
        get => _visibilityTagExpander;
        private set => SetProperty(ref _visibilityTagExpander, value);
    }
    #endregion
    
    // Validate Spreadsheet
    public void InitializeValidation(string path, ImportSettings setting)
    {
        Subject = setting.Subject.Name;
        _addItemsToList = setting.AddImportedItemsToList;
        LoadValidationAsync(path, setting);
    }

    /// <summary>
    /// Runs validation and turns the result into the validation page state. The order matters
    /// because the expander flags read the error levels set earlier in the method.
    /// </summary>
    private async Task LoadValidationAsync(string path, ImportSettings setting)
    {
        try
        {
            IsLoading = true;
            IsLoaded = false;
            HasProcessingErrors = false;

            // Validation
            _validationResult = await _importService.ValidatePackageAsync(path, setting, _validationCt);

            // ValidationPage_SpreadsheetDataPresenter
            ColumnHeadersErrorLevel = _validationResult.IsParsedSuccessfully ? InfoModeEnum.Success : InfoModeEnum.Error;
            // Columns
            _columnHeadersErrorCount = _validationResult.ColumnHeaders.Count(x => x.Level == ErrorLevel.Error);
            _columnHeadersWarningCount = _validationResult.ColumnHeaders.Count(x => x.Level == ErrorLevel.Warning);
            // Header
            ColumnHeadersInfoboxHeader = GenerateInfoboxText(ColumnHeadersErrorLevel, _columnHeadersErrorCount, _columnHeadersWarningCount);
            ColumnHeadersInfoboxText = ColumnHeadersErrorLevel switch
            {
                InfoModeEnum.Warning => GenerateInfoboxText(_validationResult.ColumnHeaders, ErrorLevel.Warning),
                InfoModeEnum.Error => GenerateInfoboxText(_validationResult.ColumnHeaders, ErrorLevel.Error),
                _ => string.Empty
            };
            // Item
            ItemsErrorLevel = _validationResult.Items.Any(x => !x.IsImportable) ? InfoModeEnum.Error : InfoModeEnum.Success;
            _itemsErrorCount = _validationResult.Items.Where(x => !x.IsImportable).Count();
            ItemsInfoboxHeader = GenerateInfoboxText(ItemsErrorLevel, _itemsErrorCount, 0);
            // One list is reused for items, media and tags, and it is cleared before each section
            // so messages do not carry over.
            List<ErrorMessage> messages = new List<ErrorMessage>();
            messages.AddRange(_validationResult.Items.SelectMany(x => x.ValidationErrorMessages));
            ItemsInfoboxText = ItemsErrorLevel switch
            {
                InfoModeEnum.Warning => GenerateInfoboxText(messages, ErrorLevel.Warning),
                InfoModeEnum.Error => GenerateInfoboxText(messages, ErrorLevel.Error),
                _ => string.Empty
            };
            ItemsCount = _validationResult.Items.Count;
            // A section's expander shows only when the headers parsed and that section has issues.
            VisibilityItemExpander = ColumnHeadersErrorLevel != InfoModeEnum.Error && ItemsErrorLevel != InfoModeEnum.Success;
            // Media
            MediaErrorLevel = _validationResult.Media.Any(x => !x.IsImportable) ? InfoModeEnum.Warning : InfoModeEnum.Success;
            _mediaWarningCount = _validationResult.Media.Where(x => !x.IsImportable).Count();
            MediaInfoboxHeader = GenerateInfoboxText(MediaErrorLevel, 0, _mediaWarningCount);
            messages.Clear();
            messages.AddRange(_validationResult.Media.SelectMany(x => x.ValidationErrorMessages));
            MediaInfoboxText = MediaErrorLevel switch
            {
                InfoModeEnum.Warning => GenerateInfoboxText(messages, ErrorLevel.Warning),
                InfoModeEnum.Error => GenerateInfoboxText(messages, ErrorLevel.Error),
                _ => string.Empty
            };
            MediaCount = _validationResult.Media.Count;
            VisibilityMediaExpander = ColumnHeadersErrorLevel != InfoModeEnum.Error && MediaErrorLevel != InfoModeEnum.Success;
            // Tag
            TagErrorLevel = _validationResult.TagGroups.Any(x => !x.IsImportable) ? InfoModeEnum.Warning : InfoModeEnum.Success;
            _tagWarningCount = _validationResult.TagGroups.Where(x => !x.IsImportable).Count();
            TagInfoboxHeader = GenerateInfoboxText(TagErrorLevel, 0, _tagWarningCount);
            messages.Clear();
            messages.AddRange(_validationResult.TagGroups.SelectMany(x => x.ValidationErrorMessages));
            TagInfoboxText = TagErrorLevel switch
            {
                InfoModeEnum.Warning => GenerateInfoboxText(messages, ErrorLevel.Warning),
                InfoModeEnum.Error => GenerateInfoboxText(messages, ErrorLevel.Error),
                _ => string.Empty
            };
            TagCount = _validationResult.TagGroups.Count;
            VisibilityTagExpander = ColumnHeadersErrorLevel != InfoModeEnum.Error && TagErrorLevel != InfoModeEnum.Success;

            // Spreadsheet details are hidden entirely when the column headers fail to parse.
            IsSpreadsheetDataVisible = ColumnHeadersErrorLevel != InfoModeEnum.Error;

            StepHeader = "Summary:";
        }
        catch (OperationCanceledException)
        {
            // do nothing. this catch is a fallback
        }
        catch (AppException ex)
        {
            _router.ShowErrorDialog(ex.Message);
            HasProcessingErrors = true;
        }
        finally
        {
            // Runs on every exit, including an unhandled exception, so the import button is
            // re-evaluated after loading.
            IsLoading = false;
        }
        // Reached only when no exception escaped. After a cancellation HasProcessingErrors is
        // still false, so IsLoaded becomes true.
        IsLoaded = !HasProcessingErrors;
    }

    #region IDisposable

    /// <summary>
    /// Cancels a running import through the command's token and any pending validation through the
    /// owned token source.
    /// </summary>
    public void Dispose()
    {
        ImportCommand.Cancel();
        _validationCts.Cancel();
    }

    #endregion
}
