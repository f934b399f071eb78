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
    [System.Xml.Serialization.XmlTypeAttribute("or_selectionType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("or_selection", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Or_SelectionType
    {
        [XmlIgnore]
        private List<Selection_MetadataType> _selection_Metadata;

        [XmlElement("selection_metadata")]
        public List<Selection_MetadataType> Selection_Metadata { get => _selection_Metadata; private set => _selection_Metadata = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Selection_MetadataSpecified => Selection_Metadata.Count != 0;

        public Or_SelectionType()
        {
            _selection_Metadata = new List<Selection_MetadataType>();
            _and_Selection = new List<And_SelectionType>();
            _or_Selection = new List<Or_SelectionType>();
            _not_Selection = new List<Not_SelectionType>();
        }

        [XmlIgnore]
        private List<And_SelectionType> _and_Selection;

        [XmlElement("and_selection")]
        public List<And_SelectionType> And_Selection { get => _and_Selection; private set => _and_Selection = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool And_SelectionSpecified => And_Selection.Count != 0;

        [XmlIgnore]
        private List<Or_SelectionType> _or_Selection;

        [XmlElement("or_selection")]
        public List<Or_SelectionType> Or_Selection { get => _or_Selection; private set => _or_Selection = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Or_SelectionSpecified => Or_Selection.Count != 0;

        [XmlIgnore]
        private List<Not_SelectionType> _not_Selection;

        [XmlElement("not_selection")]
        public List<Not_SelectionType> Not_Selection { get => _not_Selection; private set => _not_Selection = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Not_SelectionSpecified => Not_Selection.Count != 0;
    }
}
