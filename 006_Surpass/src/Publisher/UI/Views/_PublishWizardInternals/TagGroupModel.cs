/*
 * Represents one selected tag group by name; its command removes this instance from the owning
 * TagConfigurationStepModel's SelectedTagGroups collection.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;

public record TagGroupModel
{
    private readonly TagConfigurationStepModel _parent;

    public TagGroupModel(string name, TagConfigurationStepModel parent)
    {
        Name = name;
        _parent = parent;
        DeselectCommand = new RelayCommand(Deselect);
    }

    public string Name { get; }

    public ICommand DeselectCommand { get; }

    private void Deselect()
    {
        _parent.SelectedTagGroups.Remove(this);
    }
}
