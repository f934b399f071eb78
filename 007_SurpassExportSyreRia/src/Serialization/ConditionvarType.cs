namespace Surpass.Export.SyreRia.Serialization
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("conditionvar", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    [System.Xml.Serialization.XmlTypeAttribute("conditionvarType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
    public partial class ConditionvarType
    {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<NotType> _not;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<AndType> _and;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<OrType> _or;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<UnansweredType> _unanswered;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<string> _other;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<VarequalType> _varequal;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<VarltType> _varlt;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<VarlteType> _varlte;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<VargtType> _vargt;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<VargteType> _vargte;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<VarsubsetType> _varsubset;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<VarinsideType> _varinside;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<VarsubstringType> _varsubstring;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<DurequalType> _durequal;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<DurltType> _durlt;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<DurlteType> _durlte;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<DurgtType> _durgt;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<DurgteType> _durgte;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<Var_ExtensionType> _var_Extension;

        public ConditionvarType()
        {
            this._not = new List<NotType>();
            this._and = new List<AndType>();
            this._or = new List<OrType>();
            this._unanswered = new List<UnansweredType>();
            this._other = new List<string>();
            this._varequal = new List<VarequalType>();
            this._varlt = new List<VarltType>();
            this._varlte = new List<VarlteType>();
            this._vargt = new List<VargtType>();
            this._vargte = new List<VargteType>();
            this._varsubset = new List<VarsubsetType>();
            this._varinside = new List<VarinsideType>();
            this._varsubstring = new List<VarsubstringType>();
            this._durequal = new List<DurequalType>();
            this._durlt = new List<DurltType>();
            this._durlte = new List<DurlteType>();
            this._durgt = new List<DurgtType>();
            this._durgte = new List<DurgteType>();
            this._var_Extension = new List<Var_ExtensionType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("not")]
        public List<NotType> Not
        {
            get
            {
                return this._not;
            }
            private set
            {
                this._not = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotSpecified
        {
            get
            {
                return Not.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("and")]
        public List<AndType> And
        {
            get
            {
                return this._and;
            }
            set
            {
                this._and = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AndSpecified
        {
            get
            {
                return And.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("or")]
        public List<OrType> Or
        {
            get
            {
                return this._or;
            }
            private set
            {
                this._or = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrSpecified
        {
            get
            {
                return Or.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("unanswered")]
        public List<UnansweredType> Unanswered
        {
            get
            {
                return this._unanswered;
            }
            private set
            {
                this._unanswered = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnansweredSpecified
        {
            get
            {
                return Unanswered.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("other")]
        public List<string> Other
        {
            get
            {
                return this._other;
            }
            private set
            {
                this._other = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OtherSpecified
        {
            get
            {
                return Other.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("varequal")]
        public List<VarequalType> Varequal
        {
            get
            {
                return this._varequal;
            }
            private set
            {
                this._varequal = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarequalSpecified
        {
            get
            {
                return Varequal.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("varlt")]
        public List<VarltType> Varlt
        {
            get
            {
                return this._varlt;
            }
            private set
            {
                this._varlt = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarltSpecified
        {
            get
            {
                return Varlt.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("varlte")]
        public List<VarlteType> Varlte
        {
            get
            {
                return this._varlte;
            }
            private set
            {
                this._varlte = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarlteSpecified
        {
            get
            {
                return Varlte.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vargt")]
        public List<VargtType> Vargt
        {
            get
            {
                return this._vargt;
            }
            private set
            {
                this._vargt = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VargtSpecified
        {
            get
            {
                return Vargt.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vargte")]
        public List<VargteType> Vargte
        {
            get
            {
                return this._vargte;
            }
            private set
            {
                this._vargte = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VargteSpecified
        {
            get
            {
                return Vargte.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("varsubset")]
        public List<VarsubsetType> Varsubset
        {
            get
            {
                return this._varsubset;
            }
            private set
            {
                this._varsubset = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarsubsetSpecified
        {
            get
            {
                return Varsubset.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("varinside")]
        public List<VarinsideType> Varinside
        {
            get
            {
                return this._varinside;
            }
            private set
            {
                this._varinside = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarinsideSpecified
        {
            get
            {
                return Varinside.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("varsubstring")]
        public List<VarsubstringType> Varsubstring
        {
            get
            {
                return this._varsubstring;
            }
            private set
            {
                this._varsubstring = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarsubstringSpecified
        {
            get
            {
                return Varsubstring.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("durequal")]
        public List<DurequalType> Durequal
        {
            get
            {
                return this._durequal;
            }
            private set
            {
                this._durequal = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurequalSpecified
        {
            get
            {
                return Durequal.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("durlt")]
        public List<DurltType> Durlt
        {
            get
            {
                return this._durlt;
            }
            private set
            {
                this._durlt = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurltSpecified
        {
            get
            {
                return Durlt.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("durlte")]
        public List<DurlteType> Durlte
        {
            get
            {
                return this._durlte;
            }
            private set
            {
                this._durlte = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurlteSpecified
        {
            get
            {
                return Durlte.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("durgt")]
        public List<DurgtType> Durgt
        {
            get
            {
                return this._durgt;
            }
            private set
            {
                this._durgt = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurgtSpecified
        {
            get
            {
                return Durgt.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("durgte")]
        public List<DurgteType> Durgte
        {
            get
            {
                return this._durgte;
            }
            private set
            {
                this._durgte = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurgteSpecified
        {
            get
            {
                return Durgte.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("var_extension")]
        public List<Var_ExtensionType> Var_Extension
        {
            get
            {
                return this._var_Extension;
            }
            private set
            {
                this._var_Extension = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Var_ExtensionSpecified
        {
            get
            {
                return Var_Extension.Count != 0;
            }
        }
    }
}
