using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Surpass.Export.SyreRia.Serialization;

#pragma warning disable CS1591
/// <remarks/>
[GeneratedCode("XmlSchemaClassGenerator", "2.0.732.0")]
[Serializable]
[DesignerCategory("code")]
[DebuggerStepThrough]
[XmlType(Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2", TypeName = "selection_extensionType")]
[XmlRoot("selection_extension", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public partial class Selection_ExtensionType
{
    public Selection_ExtensionType()
    {
        _any = [];
        _anyAttribute = [];
    }

    /// <remarks/>
    [XmlText]
    public string[] Text { get; set; }

    /// <remarks/>
    [XmlAnyElement]
    public List<XmlElement> Any
    {
        get => _any;
        private set => _any = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool AnySpecified => Any.Count > 0;

    /// <remarks/>
    [XmlAnyAttribute]
    public List<XmlAttribute> AnyAttribute
    {
        get => _anyAttribute;
        private set => _anyAttribute = value;
    }

    /// <remarks/>
    [XmlIgnore]
    public bool AnyAttributeSpecified => AnyAttribute.Count > 0;

    #region Fields
    [XmlIgnore]
    private List<XmlElement> _any;

    [XmlIgnore]
    private List<XmlAttribute> _anyAttribute;
    #endregion
}
