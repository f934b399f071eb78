using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
 

namespace Surpass.Export.SyreRia.Serialization
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("objects_parameterType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("objects_parameter", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Objects_ParameterType
    {
        [XmlText]
        public string? Value { get; set; }
        
        [XmlAttribute("pname")]
        [Required]
        public string Pname { get; set; } = null!;
    }
}
