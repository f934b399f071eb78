namespace Surpass.Export.SyreRia.Serialization;

using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

[GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[SerializableAttribute()]
[XmlTypeAttribute("solutionType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlRootAttribute("solution", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class SolutionType {
    
    [XmlIgnore()]
    private List<SolutionmaterialType> _solutionmaterial;
    
    [XmlIgnore()]
    private SolutionTypeFeedbackstyle _feedbackstyle;
    
    public SolutionType() {
        _solutionmaterial = new List<SolutionmaterialType>();
    }
    
    [XmlElement("qticomment")]
    public QticommentType Qticomment { [return: MaybeNull] get; [param: AllowNull] set; }
    
    [Required]
    [XmlElement("solutionmaterial")]
    public List<SolutionmaterialType> Solutionmaterial
    {
        get
        {
            return _solutionmaterial;
        }
        private set
        {
            _solutionmaterial = value;
        }
    }

    [XmlAttributeAttribute("feedbackstyle")]
    [DefaultValueAttribute(SolutionTypeFeedbackstyle.Complete)]
    public SolutionTypeFeedbackstyle Feedbackstyle {
        get {
            return _feedbackstyle;
        }
        set {
            _feedbackstyle = value;
        }
    }
}
