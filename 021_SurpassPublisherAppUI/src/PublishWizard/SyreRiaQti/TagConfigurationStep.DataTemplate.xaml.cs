/*
 * Code-behind for the tag configuration templates: the filter keeps tag groups whose name starts
 * with the typed text, ignoring case, and empty text keeps them all.
 */
using System;
using System.Windows;
using Surpass.Wpf.Controls;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti;

public partial class TagConfigurationStep : ResourceDictionary
{
    public TagConfigurationStep()
    {
        InitializeComponent();
    }

    private void OnTagGroupFiltering(FilterItemArgs args)
    {
        var item = (TagGroupModel)args.Item;
        args.IsPassed = item.Name.StartsWith(
            args.FilterText,
            StringComparison.InvariantCultureIgnoreCase);
    }
}
