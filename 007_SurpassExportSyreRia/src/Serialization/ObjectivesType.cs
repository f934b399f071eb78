using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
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
    [System.Xml.Serialization.XmlTypeAttribute("objectivesType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("objectives", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class ObjectivesType
    {
        [XmlElement("qticomment")]
        public QticommentType? Qticomment { get; set; }

        [XmlIgnore]
        private List<MaterialType> _material;

        [XmlElement("material")]
        public List<MaterialType> Material { get => _material; private set => _material = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaterialSpecified => Material.Count != 0;

        public ObjectivesType()
        {
            _material = new List<MaterialType>();
            _flow_Mat = new List<Flow_MatType>();
        }

        [XmlIgnore]
        private List<Flow_MatType> _flow_Mat;

        [XmlElement("flow_mat")]
        public List<Flow_MatType> Flow_Mat { get => _flow_Mat; private set => _flow_Mat = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Flow_MatSpecified => Flow_Mat.Count != 0;

        [XmlAttribute("view")]
        [DefaultValue(ObjectivesTypeView.All)]
        public ObjectivesTypeView View
        {
            get => _view;
            set => _view = value;
        }

        [XmlIgnore]
        private ObjectivesTypeView _view;
    }


}
