/*
 * Code-behind for a resource dictionary; its filter callback keeps a tag group when the group's
 * name contains the filter text, ignoring case.
 */
using System.Windows;
using System.Windows.Controls;
using Surpass.Common.Wpf.Controls;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;

public partial class TagConfigurationStep : ResourceDictionary
{
    public TagConfigurationStep()
    {
        InitializeComponent();
    }

    private void OnTagGroupFiltering(FilterItemArgs args)
    {
        var tagGroup = (TagGroupModel)args.Item;
        args.IsPassed = tagGroup.Name.Contains(args.FilterText, StringComparison.InvariantCultureIgnoreCase);
    }
}
