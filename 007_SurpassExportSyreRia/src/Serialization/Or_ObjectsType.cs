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
    [System.Xml.Serialization.XmlTypeAttribute("or_objectsType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("or_objects", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Or_ObjectsType
    {
        [XmlIgnore]
        private List<Outcomes_MetadataType> _outcomes_Metadata;

        [XmlElement("outcomes_metadata")]
        public List<Outcomes_MetadataType> Outcomes_Metadata { get => _outcomes_Metadata; private set => _outcomes_Metadata = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Outcomes_MetadataSpecified => Outcomes_Metadata.Count != 0;

        public Or_ObjectsType()
        {
            _outcomes_Metadata = new List<Outcomes_MetadataType>();
            _and_Objects = new List<And_ObjectsType>();
            _or_Objects = new List<Or_ObjectsType>();
            _not_Objects = new List<Not_ObjectsType>();
        }

        [XmlIgnore]
        private List<And_ObjectsType> _and_Objects;

        [XmlElement("and_objects")]
        public List<And_ObjectsType> And_Objects { get => _and_Objects; private set => _and_Objects = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool And_ObjectsSpecified => And_Objects.Count != 0;

        [XmlIgnore]
        private List<Or_ObjectsType> _or_Objects;

        [XmlElement("or_objects")]
        public List<Or_ObjectsType> Or_Objects { get => _or_Objects; private set => _or_Objects = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Or_ObjectsSpecified => Or_Objects.Count != 0;

        [XmlIgnore]
        private List<Not_ObjectsType> _not_Objects;

        [XmlElement("not_objects")]
        public List<Not_ObjectsType> Not_Objects { get => _not_Objects; private set => _not_Objects = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Not_ObjectsSpecified => Not_Objects.Count != 0;
    }
}
