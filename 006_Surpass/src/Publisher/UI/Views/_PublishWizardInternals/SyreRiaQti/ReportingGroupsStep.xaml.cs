/*
 * Code-behind for the reporting groups step. It filters the tag group and tag value lists by a
 * case-insensitive substring match on the name shown.
 */
using System;
using Surpass.Common.Wpf.Controls;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

public partial class ReportingGroupsStep
{
    public ReportingGroupsStep()
    {
        InitializeComponent();
    }

    private void OnTagGroupFiltering(FilterItemArgs args)
    {
        // The item is cast directly, so the list must hold only ReportingTagGroupModel items.
        ReportingTagGroupModel itemModel = (ReportingTagGroupModel)args.Item;
        args.IsPassed = itemModel.Name.Contains(
            args.FilterText,
            StringComparison.InvariantCultureIgnoreCase
        );
    }

    private void OnTagValueFiltering(FilterItemArgs args)
    {
        ReportingTagValueModel itemModel = (ReportingTagValueModel)args.Item;
        args.IsPassed = itemModel.ValueName.Contains(
            args.FilterText,
            StringComparison.InvariantCultureIgnoreCase
        );
    }
}
