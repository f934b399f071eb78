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
    [System.Xml.Serialization.XmlTypeAttribute("orType", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlRootAttribute("or", Namespace = "http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public class OrType
    {
        [XmlIgnore]
        private List<NotType> _not;

        [XmlElement("not")]
        public List<NotType> Not { get => _not; private set => _not = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotSpecified => Not.Count != 0;

        public OrType()
        {
            _not = new List<NotType>();
            _and = new List<AndType>();
            _or = new List<OrType>();
            _unanswered = new List<UnansweredType>();
            _other = new List<string>();
            _varequal = new List<VarequalType>();
            _varlt = new List<VarltType>();
            _varlte = new List<VarlteType>();
            _vargt = new List<VargtType>();
            _vargte = new List<VargteType>();
            _varsubset = new List<VarsubsetType>();
            _varinside = new List<VarinsideType>();
            _varsubstring = new List<VarsubstringType>();
            _durequal = new List<DurequalType>();
            _durlt = new List<DurltType>();
            _durlte = new List<DurlteType>();
            _durgt = new List<DurgtType>();
            _durgte = new List<DurgteType>();
        }

        [XmlIgnore]
        private List<AndType> _and;

        [XmlElement("and")]
        public List<AndType> And { get => _and; private set => _and = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AndSpecified => And.Count != 0;

        [XmlIgnore]
        private List<OrType> _or;

        [XmlElement("or")]
        public List<OrType> Or { get => _or; private set => _or = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrSpecified => Or.Count != 0;

        [XmlIgnore]
        private List<UnansweredType> _unanswered;

        [XmlElement("unanswered")]
        public List<UnansweredType> Unanswered { get => _unanswered; private set => _unanswered = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnansweredSpecified => Unanswered.Count != 0;

        [XmlIgnore]
        private List<string> _other;

        [XmlElement("other")]
        public List<string> Other { get => _other; private set => _other = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OtherSpecified => Other.Count != 0;

        [XmlIgnore]
        private List<VarequalType> _varequal;

        [XmlElement("varequal")]
        public List<VarequalType> Varequal { get => _varequal; private set => _varequal = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarequalSpecified => Varequal.Count != 0;

        [XmlIgnore]
        private List<VarltType> _varlt;

        [XmlElement("varlt")]
        public List<VarltType> Varlt { get => _varlt; private set => _varlt = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarltSpecified => Varlt.Count != 0;

        [XmlIgnore]
        private List<VarlteType> _varlte;

        [XmlElement("varlte")]
        public List<VarlteType> Varlte { get => _varlte; private set => _varlte = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarlteSpecified => Varlte.Count != 0;

        [XmlIgnore]
        private List<VargtType> _vargt;

        [XmlElement("vargt")]
        public List<VargtType> Vargt { get => _vargt; private set => _vargt = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VargtSpecified => Vargt.Count != 0;

        [XmlIgnore]
        private List<VargteType> _vargte;

        [XmlElement("vargte")]
        public List<VargteType> Vargte { get => _vargte; private set => _vargte = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VargteSpecified => Vargte.Count != 0;

        [XmlIgnore]
        private List<VarsubsetType> _varsubset;

        [XmlElement("varsubset")]
        public List<VarsubsetType> Varsubset { get => _varsubset; private set => _varsubset = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarsubsetSpecified => Varsubset.Count != 0;

        [XmlIgnore]
        private List<VarinsideType> _varinside;

        [XmlElement("varinside")]
        public List<VarinsideType> Varinside { get => _varinside; private set => _varinside = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarinsideSpecified => Varinside.Count != 0;

        [XmlIgnore]
        private List<VarsubstringType> _varsubstring;

        [XmlElement("varsubstring")]
        public List<VarsubstringType> Varsubstring { get => _varsubstring; private set => _varsubstring = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarsubstringSpecified => Varsubstring.Count != 0;

        [XmlIgnore]
        private List<DurequalType> _durequal;

        [XmlElement("durequal")]
        public List<DurequalType> Durequal { get => _durequal; private set => _durequal = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurequalSpecified => Durequal.Count != 0;

        [XmlIgnore]
        private List<DurltType> _durlt;

        [XmlElement("durlt")]
        public List<DurltType> Durlt { get => _durlt; private set => _durlt = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurltSpecified => Durlt.Count != 0;

        [XmlIgnore]
        private List<DurlteType> _durlte;

        [XmlElement("durlte")]
        public List<DurlteType> Durlte { get => _durlte; private set => _durlte = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurlteSpecified => Durlte.Count != 0;

        [XmlIgnore]
        private List<DurgtType> _durgt;

        [XmlElement("durgt")]
        public List<DurgtType> Durgt { get => _durgt; private set => _durgt = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurgtSpecified => Durgt.Count != 0;

        [XmlIgnore]
        private List<DurgteType> _durgte;

        [XmlElement("durgte")]
        public List<DurgteType> Durgte { get => _durgte; private set => _durgte = value; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurgteSpecified => Durgte.Count != 0;
    }
}
