/*
 * Code-behind for the reporting-groups resource dictionary, holding the filter callbacks that
 * match tag groups by name and tag values by value name, ignoring case.
 */
using Surpass.Common.Wpf.Controls;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

public partial class ReportingGroupsStep : ResourceDictionary
{
    public ReportingGroupsStep()
    {
        InitializeComponent();
    }

    private void OnTagGroupFiltering(FilterItemArgs args)
    {
        ReportingTagGroupModel item = (ReportingTagGroupModel)args.Item;
        // An empty filter text passes every item, since every string contains the empty string.
        args.IsPassed = item.Name.Contains(args.FilterText, StringComparison.InvariantCultureIgnoreCase);
    }

    private void OnTagValueFiltering(FilterItemArgs args)
    {
        ReportingTagValueModel item = (ReportingTagValueModel)args.Item;
        args.IsPassed = item.ValueName.Contains(args.FilterText, StringComparison.InvariantCultureIgnoreCase);
    }
}
