using System.Xml.Serialization;

namespace Surpass.ItemPorting.SyreRia.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("altmaterialType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[System.Xml.Serialization.XmlRootAttribute("altmaterial", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public partial class AltmaterialType : MatcontentType {
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<MattextType> _mattext;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<MatemtextType> _matemtext;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<MatimageType> _matimage;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<MataudioType> _mataudio;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<MatvideoType> _matvideo;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<MatappletType> _matapplet;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<MatapplicationType> _matapplication;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<MatrefType> _matref;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<MatbreakType> _matbreak;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    private System.Collections.Generic.List<Mat_ExtensionType> _mat_Extension;

    
    [System.Xml.Serialization.XmlElementAttribute("qticomment")]
    public QticommentType Qticomment { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("mattext")]
    public System.Collections.Generic.List<MattextType> Mattext {
        get {
            return _mattext;
        }
        private set {
            _mattext = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool MattextSpecified { get { return Mattext.Count != 0; } }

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
    
    [System.Xml.Serialization.XmlElementAttribute("matemtext")]
    public System.Collections.Generic.List<MatemtextType> Matemtext {
        get {
            return _matemtext;
        }
        private set {
            _matemtext = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool MatemtextSpecified { get { return Matemtext.Count != 0; } }

    [System.Xml.Serialization.XmlElementAttribute("matimage")]
    public System.Collections.Generic.List<MatimageType> Matimage {
        get {
            return _matimage;
        }
        private set {
            _matimage = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool MatimageSpecified { get { return Matimage.Count != 0; } }

    [System.Xml.Serialization.XmlElementAttribute("mataudio")]
    public System.Collections.Generic.List<MataudioType> Mataudio {
        get {
            return _mataudio;
        }
        private set {
            _mataudio = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool MataudioSpecified { get { return Mataudio.Count != 0; } }

    [System.Xml.Serialization.XmlElementAttribute("matvideo")]
    public System.Collections.Generic.List<MatvideoType> Matvideo {
        get {
            return _matvideo;
        }
        private set {
            _matvideo = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool MatvideoSpecified { get { return Matvideo.Count != 0; } }

    [System.Xml.Serialization.XmlElementAttribute("matapplet")]
    public System.Collections.Generic.List<MatappletType> Matapplet {
        get {
            return _matapplet;
        }
        private set {
            _matapplet = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool MatappletSpecified { get { return Matapplet.Count != 0; } }

    [System.Xml.Serialization.XmlElementAttribute("matapplication")]
    public System.Collections.Generic.List<MatapplicationType> Matapplication {
        get {
            return _matapplication;
        }
        private set {
            _matapplication = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool MatapplicationSpecified { get { return Matapplication.Count != 0; } }

    [System.Xml.Serialization.XmlElementAttribute("matref")]
    public System.Collections.Generic.List<MatrefType> Matref {
        get {
            return _matref;
        }
        private set {
            _matref = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool MatrefSpecified { get { return Matref.Count != 0; } }

    [System.Xml.Serialization.XmlElementAttribute("matbreak")]
    public System.Collections.Generic.List<MatbreakType> Matbreak {
        get {
            return _matbreak;
        }
        private set {
            _matbreak = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool MatbreakSpecified { get { return Matbreak.Count != 0; } }

    [System.Xml.Serialization.XmlElementAttribute("mat_extension")]
    public System.Collections.Generic.List<Mat_ExtensionType> Mat_Extension {
        get {
            return _mat_Extension;
        }
        private set {
            _mat_Extension = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public bool Mat_ExtensionSpecified { get { return Mat_Extension.Count != 0; } }

    
    [System.Xml.Serialization.XmlAttributeAttribute("lang", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.w3.org/XML/1998/namespace")]
    public string Lang { get; set; }
}
