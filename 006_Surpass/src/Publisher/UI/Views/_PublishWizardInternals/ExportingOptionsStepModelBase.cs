using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;

public class ExportingOptionsStepModelBase : StepModel
{
    private readonly IViewRouter _router;
    private readonly IEnumerable<Named<PublishFormat>> _publishFormats = [];

    private Named<PublishFormat> _selectedPublishFormat;

    /// <summary>
    /// Initializes a new instance of the ExportingOptionsStepModelBase class.
    /// </summary>
    /// <param name="publishFormats">The available publishing formats to use as export options.</param>
    public ExportingOptionsStepModelBase(
        IViewRouter router,
        PublishSettings settings,
        IEnumerable<PublishFormat> publishFormats) : base(settings, "Exporting Options")
    {
        _router = router;

        _publishFormats = publishFormats.Select(Named.FromDescription).ToArray();
        // Throws when settings.Format is not among publishFormats; the caller must include the
        // current format.
        _selectedPublishFormat = _publishFormats.First(x => x.Value == settings.Format);

        SelectPackageFilePathCommand = new RelayCommand(SelectPackageFilePath);
    }

    public IEnumerable<Named<PublishFormat>> PublishFormats => _publishFormats;

    public Named<PublishFormat> SelectedPublishFormat
    {
        get => _selectedPublishFormat;
        set
        {
            SetProperty(ref _selectedPublishFormat, value);

            // Raised even when the value is unchanged, and the wizard rebuilds its steps on every
            // raise.
            SelectedPublishFormatChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Occurs when the selected publish format has been changed.
    /// </summary>
    public event EventHandler? SelectedPublishFormatChanged;

    /// <summary>
    /// Gets or sets the file path where the package will be saved.
    /// </summary>
    [Required(ErrorMessage = "Save destination is required.")]
    public string PackageFilePath
    {
        get => Settings.PackageFilePath;
        set
        {
            // Writes straight into the shared settings, so every step sharing them sees the path
            // at once.
            Settings.PackageFilePath = value;
            OnPropertyChanged();
            // Clears the stale Required error so the field does not stay flagged until the next
            // validation.
            ClearErrors(nameof(PackageFilePath));
        }
    }

    public IRelayCommand SelectPackageFilePathCommand { get; }

    private void SelectPackageFilePath()
    {
        string savePath = PackageFilePath;
        // The current path seeds the dialog, and the property changes only when the user confirms.
        if (_router.ShowExportPackageSaveDialog(ref savePath))
        {
            PackageFilePath = savePath;
        }
    }
}
