/*
 * Opens the application's windows and dialogs. Each window gets a fresh lifetime scope from the
 * factory, its view model is created inside that scope and set as DataContext, and the scope is
 * disposed when the window closes. Wizard, report and updates windows are shown modally, owned by
 * the currently active window or else the main window. The save dialogs hand back the chosen path
 * and report whether the user confirmed.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using Surpass.ItemPorting;
using System.Windows;
using Surpass.Publisher.App.UI.PublishWizard;
using Surpass.Publisher.App.UI.PublishWizard.ReportView;
using Surpass.Publisher.App.UI.MainView.SettingsTab;
using Surpass.DependencyInjection;

namespace Surpass.Publisher.App.UI
{
    public class ViewRouter : IViewRouter
    {
        private readonly IGenericFactory _factory;

        public ViewRouter(IGenericFactory factory)
            => _factory = factory;

        public void ShowAppWindow()
        {
            var lifetimeScope = _factory.CreateLifetimeScope();
            var model = _factory.Create<AppViewModel>(lifetimeScope);
            // Shown modelessly with no owner; its scope lives until this window closes.
            CreateWindow<AppViewWindow>(lifetimeScope, null, model).Show();
        }

        public void ShowPublishItemsWizard(IEnumerable<PublishingItem> items, IEnumerable<long> scoredItemsIds)
        {
            var lifetimeScope = _factory.CreateLifetimeScope();
            var model = _factory.Create<PublishWizardModel>(lifetimeScope);
            // The model is initialized before its window exists, starting with an empty path and
            // the default format.
            model.InitializeToPublishItems(items, scoredItemsIds, string.Empty, PublishFormat.Default);

            var owner = GetParentWindow();
            CreateWindow<PublishWizardWindow>(lifetimeScope, owner, model).ShowDialog();
        }

        public void ShowPublishAdaptiveTestWizard(AdaptiveTestContent test)
        {
            var lifetimeScope = _factory.CreateLifetimeScope();
            var model = _factory.Create<PublishWizardModel>(lifetimeScope);
            model.InitializeToPublishAdaptiveTest(test, string.Empty);

            var owner = GetParentWindow();
            CreateWindow<PublishWizardWindow>(lifetimeScope, owner, model).ShowDialog();
        }

        public void ShowExportReportDialog(IEnumerable<ItemExportReport> report)
        {
            var lifetimeScope = _factory.CreateLifetimeScope();
            // The report is handed to the factory along with the scope when creating the view
            // model.
            var model = _factory.Create<ReportViewModel>(lifetimeScope, report);

            var owner = GetParentWindow();
            CreateWindow<ReportViewWindow>(lifetimeScope, owner, model).ShowDialog();
        }

        public void ShowCheckedUpdatesDialog()
        {
            var lifetimeScope = _factory.CreateLifetimeScope();
            var owner = GetParentWindow();
            // No model is passed, so this window's DataContext stays null.
            CreateWindow<CheckedUpdatesViewWindow>(lifetimeScope, owner).ShowDialog();
        }

        public bool ShowExportPackageSaveDialog(ref string fileName)
        {
            var dialog = new SaveFileDialog
            {
                Title = "Save the publish package as",
                Filter = "zip Archive (*.zip)|*.zip",
                FileName = fileName
            };

            var owner = GetParentWindow();
            // ShowDialog returns bool?, so a null result counts as cancel alongside false, leaving
            // fileName unchanged.
            if (dialog.ShowDialog(owner) != true)
                return false;

            fileName = dialog.FileName;
            return true;
        }

        public bool ShowExportReportSaveDialog(out string fileName)
        {
            var dialog = new SaveFileDialog
            {
                Title = "Save the publish report as",
                Filter = "Text Documents (*.txt)|*.txt"
            };
            var owner = GetParentWindow();
            if (dialog.ShowDialog(owner) != true)
            {
                // An out parameter must be assigned on every path, so a cancel yields an empty
                // string.
                fileName = string.Empty;
                return false;
            }
            
            fileName = dialog.FileName;
            return true;
        }

        public void ShowErrorDialog(string errorMessage)
        {
            var parent = GetParentWindow();
            MessageBox.Show(parent, errorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        private static T CreateWindow<T>(LifetimeScope lifetimeScope, Window? owner, object? model = null)
            where T : Window, new()
        {
            var window = new T
            {
                DataContext = model,
                Owner = owner
            };
            // Ties the scope to the window, so objects resolved for its model are released on
            // close rather than when the method returns.
            window.Closed += (_, _) => lifetimeScope.Dispose();
            return window;
        }

        /// <summary>
        /// Prefers the active window so dialogs stack over the wizard or report window; falls back
        /// to MainWindow when no window is active.
        /// </summary>
        private static Window GetParentWindow() =>
            Application.Current.Windows
                .OfType<Window>()
                .FirstOrDefault(x => x.IsActive) ?? Application.Current.MainWindow;

    }
}
