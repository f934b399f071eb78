/*
 * Step that chooses how tags are exported and, in the customise mode, which tag groups are
 * included. Every change is written into the shared settings, and while customising the step can
 * advance only once groups are loaded and at least one is selected.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Threading.Tasks;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;
#nullable enable

public class TagConfigurationStepModel : StepModel
{
    private readonly TagGroupsSnapshot _tagGroupsSnapshot;
    private readonly IViewRouter _router;

    private IEnumerable<TagGroupModel> _tagGroups = [];
    private TagExportMode _selectedTagExportMode;
    private bool _isLoading;
    private bool _isLoaded;

    public TagConfigurationStepModel(
        IViewRouter router,
        TagGroupsSnapshot tagGroupsSnapshot,
        PublishSettings settings) : base(settings, "Tag Configuration")
    {
        _router = router;
        _tagGroupsSnapshot = tagGroupsSnapshot;

        this.TagExportModeOptions =
        [
            Named.FromDescription(TagExportMode.IncludeAll),
            Named.FromDescription(TagExportMode.Customise),
            Named.FromDescription(TagExportMode.OmitAll),
        ];

        // Assigned to the field directly, so the setter's side effects do not run here:
        // Settings.Tags.ExportMode is not written and no load starts until the mode is set.
        this._selectedTagExportMode = TagExportMode.IncludeAll;

        var selectedTagGroups = new ObservableCollection<TagGroupModel>();
        // Any add or remove in the selection rewrites the group names in the settings and rechecks
        // whether the step may advance.
        selectedTagGroups.CollectionChanged += this.OnSelectedTagGroupsCollectionChanged;

        this.SelectedTagGroups = selectedTagGroups;
    }

    public IEnumerable<Named<TagExportMode>> TagExportModeOptions { get; }

    public TagExportMode SelectedTagExportMode
    {
        get => _selectedTagExportMode;
        set
        {
            SetProperty(ref _selectedTagExportMode, value);
            Settings.Tags.ExportMode = value;

            // Loading starts only the first time customising is chosen. The task is not awaited,
            // so IsLoading guards against a second start while it runs; after a failure or
            // cancellation IsLoaded stays false, so choosing the mode again retries.
            if (value == TagExportMode.Customise && !IsLoaded && !IsLoading)
            {
                _ = LoadTagGroupsAsync();
            }

            UpdateCanStepNext();
        }
    }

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

    private void OnSelectedTagGroupsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        Settings.Tags.GroupsNames = SelectedTagGroups.Select(x => x.Name);
        UpdateCanStepNext();
    }

    public bool IsLoading
    {
        get => _isLoading;
        private set => SetProperty(ref _isLoading, value);
    }

    /// <summary>
    /// Gets a value indicating whether the data is fully loaded.
    /// </summary>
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

            TagGroups =
                (await _tagGroupsSnapshot.GetTagGroupsAsync())
                .Select(x => new TagGroupModel(x.Name, this))
                .ToArray();

            IsLoaded = true;
        }
        catch (OperationCanceledException)
        {
        }
        catch (AppException e)
        {
            _router.ShowErrorDialog(e.Message);
        }
        finally
        {
            IsLoading = false;
        }
    }

    private void UpdateCanStepNext()
    {
        // && binds tighter than ||, so any other mode always allows advancing; for example,
        // Customise with loaded groups but an empty selection gives false.
        CanStepNext = SelectedTagExportMode != TagExportMode.Customise ||
                      IsLoaded && SelectedTagGroups.Any();
    }
}
