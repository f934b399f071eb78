/*
 * Holds one mutable HTML export option, which starts as false.
 */
namespace Surpass.Export.SyreRia;

public record HtmlExportSettings {
    private bool removeTextStyles = false;
    
    public bool RemoveTextStyles {
        get => removeTextStyles;
        set => removeTextStyles = value;
    }
}
