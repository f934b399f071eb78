namespace Surpass.Export.SyreRia.Serialization;

using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;

[GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[SerializableAttribute()]
[XmlTypeAttribute("solutionmaterialType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlRootAttribute("solutionmaterial", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class SolutionmaterialType {
    
    [XmlIgnore()]
    private List<MaterialType> _material;
    
    [XmlIgnore()]
    private List<Flow_MatType> _flow_Mat;
    
    public SolutionmaterialType()
    {
        _material = new List<MaterialType>();
        _flow_Mat = new List<Flow_MatType>();
    }

    [XmlElement("material")]
    public List<MaterialType> Material
    {
        get
        {
            return _material;
        }
        private set
        {
            _material = value;
        }
    }

    [XmlIgnore]
    public bool MaterialSpecified
    {
        get { return Material.Count != 0; }
    }

    [XmlElement("flow_mat")]
    public List<Flow_MatType> Flow_Mat
    {
        get
        {
            return _flow_Mat;
        }
        private set
        {
            _flow_Mat = value;
        }
    }

    [XmlIgnore]
    public bool Flow_MatSpecified
    {
        get { return Flow_Mat.Count != 0; }
    }
}
