/*
 * Enums for the attribute values of the serialized QTI types, plus the xml:space values. Member
 * order matters as well as spelling: a field of one of these types that is never set holds the
 * first member, so reordering members changes what an unset field holds, and renaming a member
 * changes the written value unless an XmlEnum attribute overrides it. A single-member enum can
 * only ever hold that one value.
 */
namespace Surpass.Export.SyreRia.Serialization;

// The attribute enums of the QTI 1.2 and SyreRia schema types; their member names are the values
// written to the XML.

public enum AssessfeedbackTypeView { All }

public enum AssessmentcontrolTypeView { All }

/// <summary>
/// Yes is listed first, so an unset feedback, hint or solution switch holds Yes; the assessment,
/// item and section control switches below all follow this order.
/// </summary>
public enum AssessmentcontrolTypeFeedbackswitch { Yes, No }

public enum AssessmentcontrolTypeHintswitch { Yes, No }

public enum AssessmentcontrolTypeSolutionswitch { Yes, No }

public enum DecvarTypeVartype { Integer, Decimal }

public enum DisplayfeedbackTypeFeedbacktype { Response }

public enum HintTypeFeedbackstyle { Complete }

public enum InterpretvarTypeView { All }

public enum ItemcontrolTypeView { All }

public enum ItemcontrolTypeFeedbackswitch { Yes, No }

public enum ItemcontrolTypeHintswitch { Yes, No }

public enum ItemcontrolTypeSolutionswitch { Yes, No }

public enum ItemfeedbackTypeView { All }

public enum ItemrubricTypeView { All }

public enum ObjectivesTypeView { All }

public enum Outcomes_MetadataTypeMdoperator { EQ }

/// <summary>
/// No comes first here, so an unset shuffle holds No; every other No/Yes enum in this file works
/// the same way.
/// </summary>
public enum Render_ChoiceTypeShuffle { No, Yes }

public enum Render_FibTypeFibtype { String }

public enum Render_FibTypePrompt { Box }

public enum Render_HotspotTypeShowdraw { No, Yes }

/// <summary>
/// The lower-case names are the written values, so renaming horizontal to Horizontal would change
/// the XML; the same holds for integer and normal below.
/// </summary>
public enum Render_SliderTypeOrientation { horizontal, vertical }

public enum Render_SliderTypeSteplabel { No, Yes }

public enum RespconditionTypeContinue { No, Yes }

public enum Response_GrpTypeRcardinality { Single }

public enum Response_GrpTypeRtiming { No, Yes }

public enum Response_LabelTypeRarea { Ellipse }

public enum Response_LabelTypeRrange { Exact }

public enum Response_LabelTypeRshuffle { Yes, No }

public enum Response_LidTypeRcardinality { Single, Multiple }

public enum Response_LidTypeRtiming { No, Yes }

public enum Response_NumTypeNumtype { integer }

public enum Response_NumTypeRcardinality { Single }

public enum Response_NumTypeRtiming { No, Yes }

public enum Response_StrTypeRcardinality { Single }

public enum Response_StrTypeRtiming { No, Yes }

public enum Response_XyTypeRcardinality { Single }

public enum Response_XyTypeRtiming { No, Yes }

public enum RubricTypeView { All }

public enum SectioncontrolTypeView { All }

public enum SectioncontrolTypeFeedbackswitch { Yes, No }

public enum SectioncontrolTypeHintswitch { Yes, No }

public enum SectioncontrolTypeSolutionswitch { Yes, No }

public enum SectionfeedbackTypeView { All }

public enum Selection_MetadataTypeMdoperator { EQ }

public enum SetvarTypeAction { Set, Add }

public enum SolutionTypeFeedbackstyle { Complete }

public enum VarequalTypeCase { No, Yes }

public enum Variable_TestTypeTestoperator { EQ }

public enum VarinsideTypeAreatype { Ellipse }

public enum VarsubsetTypeSetmatch { Exact }

public enum VarsubstringTypeCase { No, Yes }

public enum EvsanorButtonStateType { normal }

/// <summary>
/// The values of xml:space.
/// </summary>
public enum Space
{
    /// <summary>
    /// XmlEnum replaces the member name in the output, so Default is written as default and
    /// Preserve as preserve.
    /// </summary>
    [System.Xml.Serialization.XmlEnum("default")]
    Default,

    [System.Xml.Serialization.XmlEnum("preserve")]
    Preserve
}
