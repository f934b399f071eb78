/*
 * Code-behind for a resource dictionary whose filter handlers decide which reporting tag groups
 * and tag values stay visible. An item passes when its name starts with the filter text, ignoring
 * case.
 */
using Surpass.Publisher.App.Wrappers;
using Surpass.Wpf.Controls;
using System;
using System.Windows;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti
{
    public partial class ReportingGroupsStep : ResourceDictionary
    {
        public ReportingGroupsStep()
        {
            InitializeComponent();
        }

        private void OnTagGroupFiltering(FilterItemArgs args)
        {
            var tagGroup = (ReportingTagGroupModel)args.Item;
            // For filter text "mat", "Mathematics" passes and "Applied Maths" does not. Empty
            // filter text passes every item.
            args.IsPassed = tagGroup.Name.StartsWith(args.FilterText, StringComparison.InvariantCultureIgnoreCase);
        }

        private void OnTagValueFiltering(FilterItemArgs args)
        {
            var tagValue = (ReportingTagValueModel)args.Item;
            args.IsPassed = tagValue.ValueName.StartsWith(args.FilterText, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
