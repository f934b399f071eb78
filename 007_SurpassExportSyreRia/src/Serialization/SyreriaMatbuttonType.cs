/*
 * Maps a matbutton element, a MatcontentType subclass. Its look is set through optional
 * attributes, and its children are a list of buttonimage elements followed by one showwindow
 * element. Sizes and colours are plain strings passed through unchanged, with no format checked
 * here.
 */
namespace Surpass.Export.SyreRia.Serialization;

/// <remarks/>
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute("matbutton", Namespace = "http://www.vue.com/schemas")]
public class SyreriaMatbuttonType : MatcontentType
{
    /// <summary>
    /// Backs ButtonImage; the constructor supplies an empty list.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<SyreriaButtonImageType> _buttonimage;

    /// <summary>
    /// Width and height are free-form strings; a null value leaves the attribute out.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("button_width")]
    public string? ButtonWidth
    {
        get;
        set;
    }

    [System.Xml.Serialization.XmlAttributeAttribute("button_height")]
    public string? ButtonHeight
    {
        get;
        set;
    }

    /// <summary>
    /// Colour strings, like every nullable string here, are omitted from the output while null.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("button_border_color")]
    public string? ButtonBorderColor
    {
        get;
        set;
    }

    /// <summary>
    /// The bool flags have no DefaultValue, so each one is always written, as "false" when unset.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("showborder")]
    public bool ShowBorder
    {
        get;
        set;
    }

    [System.Xml.Serialization.XmlAttributeAttribute("button_background_color")]
    public string? ButtonBackgroundColor
    {
        get;
        set;
    }

    [System.Xml.Serialization.XmlAttributeAttribute("button_foreground_color")]
    public string? ButtonForegroundColor
    {
        get;
        set;
    }

    [System.Xml.Serialization.XmlAttributeAttribute("showbackground")]
    public bool ShowBackground
    {
        get;
        set;
    }

    [System.Xml.Serialization.XmlAttributeAttribute("button_rollover_color")]
    public string? ButtonRolloverColor
    {
        get;
        set;
    }

    [System.Xml.Serialization.XmlAttributeAttribute("label")]
    public string? Label
    {
        get;
        set;
    }

    [System.Xml.Serialization.XmlAttributeAttribute("showlabel")]
    public bool ShowLabel
    {
        get;
        set;
    }

    [System.Xml.Serialization.XmlAttributeAttribute("showimage")]
    public bool ShowImage
    {
        get;
        set;
    }

    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlElementAttribute("buttonimage", Order = 1)]
    public System.Collections.Generic.List<SyreriaButtonImageType> ButtonImage
    {
        // Each image is written as its own buttonimage sibling; Order 1 keeps all of them ahead of
        // showwindow.
        get => _buttonimage;
        private set => _buttonimage = value;
    }

    /// <remarks/>
    [System.ComponentModel.DataAnnotations.RequiredAttribute()]
    [System.Xml.Serialization.XmlElementAttribute("showwindow", Order = 2)]
    public SyreriaShowWindowType ShowWindow
    {
        // There is no initializer, so this stays null until assigned, and no showwindow element is
        // written while it is null.
        get;
        set;
    }

    /// <remarks/>
    public SyreriaMatbuttonType() => _buttonimage = new();
}
