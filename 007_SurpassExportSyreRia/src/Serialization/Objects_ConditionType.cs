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
    [System.Xml.Serialization.XmlTypeAttribute("objects_conditionType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("objects_condition", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Objects_ConditionType
    {

        [System.Xml.Serialization.XmlElementAttribute("qticomment")]
        public QticommentType? Qticomment { get; set; }


        [System.Xml.Serialization.XmlElementAttribute("outcomes_metadata")]
        public Outcomes_MetadataType? Outcomes_Metadata { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("and_objects")]
        public And_ObjectsType? And_Objects { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("or_objects")]
        public Or_ObjectsType? Or_Objects { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("not_objects")]
        public Not_ObjectsType? Not_Objects { get; set; }

        [XmlIgnore]
        private List<Objects_ParameterType> _objects_Parameter;

        public Objects_ConditionType()
        {
            _objects_Parameter = new List<Objects_ParameterType>();
            _map_Input = new List<Map_InputType>();
            _outcomes_scored = new List<SyreriaOutcomes_ScoredType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("objects_parameter")]
        public List<Objects_ParameterType> Objects_Parameter { get => _objects_Parameter; private set => _objects_Parameter = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Objects_ParameterSpecified => Objects_Parameter.Count != 0;

        [XmlIgnore]
        private List<Map_InputType> _map_Input;

        [System.Xml.Serialization.XmlElementAttribute("map_input")]
        public List<Map_InputType> Map_Input { get => _map_Input; private set => _map_Input = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Map_InputSpecified => Map_Input.Count != 0;

        [System.Xml.Serialization.XmlElementAttribute("objectscond_extension")]
        public string? Objectscond_Extension { get; set; }

        [XmlIgnore]
        private List<SyreriaOutcomes_ScoredType> _outcomes_scored;

        [System.Xml.Serialization.XmlElementAttribute("outcomes_scored", Namespace = "http://www.vue.com/schemas")]
        public List<SyreriaOutcomes_ScoredType> Outcomes_Scored { get => _outcomes_scored; set => _outcomes_scored = value; }

    }


}
