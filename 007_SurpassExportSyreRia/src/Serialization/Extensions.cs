using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Surpass.Export.SyreRia.Serialization;

/// <summary>
/// Represents the <see cref="MaterialType"/> extension class.
/// </summary>
public static class MaterialExtensions
{
    /// <summary>
    /// Converts <see cref="MaterialType"/> to <see cref="Flow"/>
    /// </summary>
    public static Flow ToFlow(this MaterialType material) =>
        new(new FlowType { Material = { material } },
            new Flow_MatType { Material = { material } });
}

/// <remarks/>
[GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[SerializableAttribute()]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute("altmaterialType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[XmlRootAttribute("altmaterial", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class AltmaterialType : MatcontentType {
    /// <remarks/>
    [XmlElementAttribute("qticomment")]
    public QticommentType Qticomment { get; set; }

    [XmlIgnore]
    private System.Collections.Generic.List<MattextType> _mattext;
    /// <remarks/>
    [XmlElementAttribute("mattext")]
    public System.Collections.Generic.List<MattextType> Mattext {
        get {
            return _mattext;
        }
        private set {
            _mattext = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool MattextSpecified => this.Mattext.Count != 0;

    [XmlIgnore]
    private System.Collections.Generic.List<MatemtextType> _matemtext;    
    public AltmaterialType() {
        this._mattext = new System.Collections.Generic.List<MattextType>();
        this._matemtext = new System.Collections.Generic.List<MatemtextType>();
        this._matimage = new System.Collections.Generic.List<MatimageType>();
        this._mataudio = new System.Collections.Generic.List<MataudioType>();
        this._matvideo = new System.Collections.Generic.List<MatvideoType>();
        this._matapplet = new System.Collections.Generic.List<MatappletType>();
        this._matapplication = new System.Collections.Generic.List<MatapplicationType>();
        this._matref = new System.Collections.Generic.List<MatrefType>();
        this._matbreak = new System.Collections.Generic.List<MatbreakType>();
        this._mat_Extension = new System.Collections.Generic.List<Mat_ExtensionType>();
    }

    /// <remarks/>
    [XmlElementAttribute("matemtext")]
    public System.Collections.Generic.List<MatemtextType> Matemtext {
        get {
            return _matemtext;
        }
        private set {
            _matemtext = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool MatemtextSpecified => this.Matemtext.Count != 0;

    [XmlIgnore]
    private System.Collections.Generic.List<MatimageType> _matimage;

    /// <remarks/>
    [XmlElementAttribute("matimage")]
    public System.Collections.Generic.List<MatimageType> Matimage {
        get {
            return _matimage;
        }
        private set {
            _matimage = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool MatimageSpecified => this.Matimage.Count != 0;

    [XmlIgnore]
    private System.Collections.Generic.List<MataudioType> _mataudio;

    /// <remarks/>
    [XmlElementAttribute("mataudio")]
    public System.Collections.Generic.List<MataudioType> Mataudio {
        get {
            return _mataudio;
        }
        private set {
            _mataudio = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool MataudioSpecified => this.Mataudio.Count != 0;

    [XmlIgnore]
    private System.Collections.Generic.List<MatvideoType> _matvideo;

    /// <remarks/>
    [XmlElementAttribute("matvideo")]
    public System.Collections.Generic.List<MatvideoType> Matvideo {
        get {
            return _matvideo;
        }
        private set {
            _matvideo = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool MatvideoSpecified => this.Matvideo.Count != 0;

    [XmlIgnore]
    private System.Collections.Generic.List<MatappletType> _matapplet;

    /// <remarks/>
    [XmlElementAttribute("matapplet")]
    public System.Collections.Generic.List<MatappletType> Matapplet {
        get {
            return _matapplet;
        }
        private set {
            _matapplet = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool MatappletSpecified => this.Matapplet.Count != 0;

    [XmlIgnore]
    private System.Collections.Generic.List<MatapplicationType> _matapplication;

    /// <remarks/>
    [XmlElementAttribute("matapplication")]
    public System.Collections.Generic.List<MatapplicationType> Matapplication {
        get {
            return _matapplication;
        }
        private set {
            _matapplication = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool MatapplicationSpecified => this.Matapplication.Count != 0;

    [XmlIgnore]
    private System.Collections.Generic.List<MatrefType> _matref;

    /// <remarks/>
    [XmlElementAttribute("matref")]
    public System.Collections.Generic.List<MatrefType> Matref {
        get {
            return _matref;
        }
        private set {
            _matref = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool MatrefSpecified => this.Matref.Count != 0;

    [XmlIgnore]
    private System.Collections.Generic.List<MatbreakType> _matbreak;

    /// <remarks/>
    [XmlElementAttribute("matbreak")]
    public System.Collections.Generic.List<MatbreakType> Matbreak {
        get {
            return _matbreak;
        }
        private set {
            _matbreak = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool MatbreakSpecified => this.Matbreak.Count != 0;

    [XmlIgnore]
    private System.Collections.Generic.List<Mat_ExtensionType> _mat_Extension;

    /// <remarks/>
    [XmlElementAttribute("mat_extension")]
    public System.Collections.Generic.List<Mat_ExtensionType> Mat_Extension {
        get {
            return _mat_Extension;
        }
        private set {
            _mat_Extension = value;
        }
    }

    /// <remarks/>
    [XmlIgnore]
    public bool Mat_ExtensionSpecified => this.Mat_Extension.Count != 0;
    
    /// <remarks/>
    [XmlAttributeAttribute("lang", Namespace="http://www.w3.org/XML/1998/namespace", Form=XmlSchemaForm.Qualified)]
    public string Lang { get; set; }
}
