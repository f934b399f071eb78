namespace Surpass.Export.SyreRia.Serialization;

using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

[GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.732.0")]
[SerializableAttribute()]
[XmlTypeAttribute("vocabularyType", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
[DebuggerStepThroughAttribute()]
[DesignerCategoryAttribute("code")]
[XmlRootAttribute("vocabulary", Namespace="http://www.imsglobal.org/xsd/ims_qtiasiv1p2")]
public class VocabularyType {
    
    [XmlText()]
    public string Value { get; set; }
    
    [XmlAttributeAttribute("uri")]
    public string Uri { [return: MaybeNull] get; [param: AllowNull] set; }

    [XmlAttributeAttribute("entityref")]
    public string Entityref { [return: MaybeNull] get; [param: AllowNull] set; }

    [XmlAttributeAttribute("vocab_type")]
    public string Vocab_Type { [return: MaybeNull] get; [param: AllowNull] set; }
}
