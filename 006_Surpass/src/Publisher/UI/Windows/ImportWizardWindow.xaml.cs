/*
 * Hosts the import wizard and lets its model close it through IClosable.
 */
using System.Windows;
using System.Windows.Controls;

using Surpass.Publisher.UI.Views;

namespace Surpass.Publisher.UI.Windows;

public partial class ImportWizardWindow : Window, IClosable
{
    public ImportWizardWindow()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Forwards to Window.Close, so Closed fires and the router disposes the wizard's scope.
    /// </summary>
    void IClosable.Close()
    {
        Close();
    }
}
