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
    [System.Xml.Serialization.XmlTypeAttribute("objectbankType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("objectbank", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class ObjectbankType
    {
        [XmlElement("qticomment")]
        public QticommentType? Qticomment { get; set; }

        [XmlIgnore]
        private List<QtimetadataType> _qtimetadata;

        [XmlElement("qtimetadata")]
        public List<QtimetadataType> Qtimetadata { get => _qtimetadata; private set => _qtimetadata = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QtimetadataSpecified => Qtimetadata.Count != 0;

        public ObjectbankType()
        {
            _qtimetadata = new List<QtimetadataType>();
            _section = new List<SectionType>();
            _item = new List<ItemType>();
        }

        [XmlIgnore]
        private List<SectionType> _section;

        [System.Xml.Serialization.XmlElementAttribute("section")]
        public List<SectionType> Section { get => _section; private set => _section = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SectionSpecified => Section.Count != 0;

        [XmlIgnore]
        private List<ItemType> _item;

        [System.Xml.Serialization.XmlElementAttribute("item")]
        public List<ItemType> Item { get => _item; private set => _item = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemSpecified => this.Item.Count != 0;

        [XmlAttribute("ident")]
        [Required]
        public string Ident { get; set; }
    }


}
