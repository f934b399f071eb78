/*
 * Wizard step that lets the user pick a publish format and a save path for the package, writing
 * the path straight into the shared PublishSettings. Formats are wrapped with their descriptions
 * for display, and a relay command opens the router's save dialog.
 */
using CommunityToolkit.Mvvm.Input;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System;

namespace Surpass.Publisher.App.UI.PublishWizard
{
    public class ExportingOptionsStepModelBase : StepModel
    {
        private readonly IViewRouter _router;
        private readonly IEnumerable<Named<PublishFormat>> _publishFormats = Array.Empty<Named<PublishFormat>>();
        private Named<PublishFormat> _selectedPublishFormat;

        public ExportingOptionsStepModelBase(IViewRouter router, PublishSettings settings, IEnumerable<PublishFormat> publishFormats)
            : base(settings, "Exporting Options", "")
        {
            _router = router;

            _publishFormats = publishFormats.Select(Named.FromDescription).ToArray();
            // First throws if settings.Format is not among publishFormats, so the passed list must
            // contain the current format.
            _selectedPublishFormat = _publishFormats.First(x => x.Value == settings.Format);

            SelectPackageFilePathCommand = new RelayCommand(SelectPackageFilePath);
        }

        public IEnumerable<Named<PublishFormat>> PublishFormats => _publishFormats;

        public Named<PublishFormat> SelectedPublishFormat
        {
            get => _selectedPublishFormat;
            set
            {
                // Only raises change notifications and SelectedPublishFormatChanged; nothing here
                // writes the choice back to Settings.
                SetProperty(ref _selectedPublishFormat, value);
                SelectedPublishFormatChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler? SelectedPublishFormatChanged;

        [Required(ErrorMessage = "Save destination is required.")]
        public string PackageFilePath
        {
            get => Settings.PackageFilePath;
            set
            {
                Settings.PackageFilePath = value;
                OnPropertyChanged();
                // Clears an earlier Required error as soon as a path is set; TryStepNext re-checks
                // it through ValidateAllProperties.
                ClearErrors(nameof(PackageFilePath));
            }
        }

        public IRelayCommand SelectPackageFilePathCommand { get; }
        private void SelectPackageFilePath()
        {
            var fileName = PackageFilePath;
            // The current path seeds the dialog and is replaced only when the dialog reports a
            // confirmed choice.
            if (_router.ShowExportPackageSaveDialog(ref fileName))
                PackageFilePath = fileName;
        }
    }
}
