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
    [System.Xml.Serialization.XmlTypeAttribute("or_testType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("or_test", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class Or_TestType
    {
        [XmlIgnore]
        private List<Variable_TestType> _variable_Test;

        [XmlElement("variable_test")]
        public List<Variable_TestType> Variable_Test { get => _variable_Test; private set => _variable_Test = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Variable_TestSpecified => Variable_Test.Count != 0;

        public Or_TestType()
        {
            _variable_Test = new List<Variable_TestType>();
            _and_Test = new List<And_TestType>();
            _or_Test = new List<Or_TestType>();
            _not_Test = new List<Not_TestType>();
        }

        [XmlIgnore]
        private List<And_TestType> _and_Test;

        [XmlElement("and_test")]
        public List<And_TestType> And_Test { get => _and_Test; private set => _and_Test = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool And_TestSpecified => And_Test.Count != 0;

        [XmlIgnore]
        private List<Or_TestType> _or_Test;

        [XmlElement("or_test")]
        public List<Or_TestType> Or_Test { get => _or_Test; private set => _or_Test = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Or_TestSpecified => Or_Test.Count != 0;

        [XmlIgnore]
        private List<Not_TestType> _not_Test;

        [XmlElement("not_test")]
        public List<Not_TestType> Not_Test { get => _not_Test; private set => _not_Test = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Not_TestSpecified => Not_Test.Count != 0;
    }
}
