/*
 * Drives the wizard step that chooses how tags are exported and, for outcome reporting, which tag
 * groups are used. Every change to the mode or to the selection is written straight into the
 * shared QTI publish settings and re-checks whether the step may advance. Choosing outcome
 * reporting starts a one-off background load of tag groups from the snapshot. Until that load
 * succeeds and at least one group is selected, the step cannot move on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti;

public class TagConfigurationStepModel : StepModel
{
    public TagConfigurationStepModel(
        IViewRouter router,
        TagGroupsSnapshot tagGroupsSnapshot,
        QtiPublishSettings settings) : base(
            settings,
            "Tag Configuration",
            help: "")
    {
        _router = router;
        _tagGroupsSnapshot = tagGroupsSnapshot;
        TagExportModeOptions =
        [
            Named.FromDescription(TagExportMode.None),
            Named.FromDescription(TagExportMode.QuestionAndTestOutcomeReporting),
            Named.FromDescription(TagExportMode.QuestionAndTest)
        ];
        _selectedTagExportMode = TagExportMode.None;
        var selectedTagGroups = new ObservableCollection<TagGroupModel>();
        selectedTagGroups.CollectionChanged +=
            OnSelectedTagGroupsCollectionChanged;
        SelectedTagGroups = selectedTagGroups;
    }

    public override QtiPublishSettings Settings => (QtiPublishSettings)base.Settings;
    public IEnumerable<Named<TagExportMode>> TagExportModeOptions { get; }

    private TagExportMode _selectedTagExportMode;
    public TagExportMode SelectedTagExportMode
    {
        get => _selectedTagExportMode;
        set
        {
            SetProperty(ref _selectedTagExportMode, value);
            Settings.Tags.ExportMode = value;
            if (value == TagExportMode.QuestionAndTestOutcomeReporting &&
                !IsLoaded &&
                !IsLoading)
            {
                // The task is discarded: the load runs in the background and reports through
                // IsLoading, IsLoaded and TagGroups, and those flags keep a second selection from
                // starting a parallel load.
                _ = LoadTagGroupsAsync();
            }
            UpdateCanStepNext();
        }
    }

    private IEnumerable<TagGroupModel> _tagGroups = [];
    public IEnumerable<TagGroupModel> TagGroups
    {
        get => _tagGroups;
        private set
        {
            SetProperty(ref _tagGroups, value);
            UpdateCanStepNext();
        }
    }

    public IList<TagGroupModel> SelectedTagGroups { get; }

    private void OnSelectedTagGroupsCollectionChanged(
        object? sender,
        NotifyCollectionChangedEventArgs e)
    {
        // Select is deferred, so the settings hold a live view of the selected names rather than a
        // snapshot.
        Settings.Tags.GroupsNames = SelectedTagGroups.Select(x => x.Name);
        UpdateCanStepNext();
    }

    private bool _isLoading;
    public bool IsLoading
    {
        get => _isLoading;
        private set => SetProperty(ref _isLoading, value);
    }

    private bool _isLoaded;
    public bool IsLoaded
    {
        get => _isLoaded;
        private set => SetProperty(ref _isLoaded, value);
    }

    private async Task LoadTagGroupsAsync()
    {
        try
        {
            IsLoading = true;
            IEnumerable<TagGroup> tagGroups = await _tagGroupsSnapshot.GetTagGroupsAsync();
            TagGroups = tagGroups.Select(x => new TagGroupModel(x.Name, this)).ToArray();
            // Reached only on success, so after a cancelled or failed load IsLoaded stays false
            // and choosing outcome reporting again retries.
            IsLoaded = true;
        }
        catch (OperationCanceledException) { }
        catch (AppException e)
        {
            _router.ShowErrorDialog(e.Message);
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// Other modes always allow stepping on; outcome reporting needs loaded groups and a non-empty
    /// selection, so loaded groups with zero selected give false.
    /// </summary>
    private void UpdateCanStepNext() =>
        CanStepNext =
            SelectedTagExportMode != TagExportMode.QuestionAndTestOutcomeReporting ||
            (IsLoaded && SelectedTagGroups.Any());

    private readonly TagGroupsSnapshot _tagGroupsSnapshot;
    private readonly IViewRouter _router;
}
