namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// The item types told apart by the mapping; the name is written as the item's type in the XML.
/// </summary>
public enum ItemTypeKey
{
    None,
    MultipleChoice,
    MultipleResponse,
    EitherOr,
    HotSpot,
    DragAndDrop,
    Essay,
    ShortAnswer,
    NumericalEntry,
    FillInTheBlank,
    SelectFromAList,
    VoiceCapture,
    Likert,
    FileAttach,
    MatchingBoxes,
    CustomItem,
    IntroductionPage,
    InformationPage,
    FinishPage,
}
