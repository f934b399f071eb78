/*
 * Lists the kinds of assessment item and page, most with a Description attribute holding a
 * readable label. Members with no Description (Folder, RecycleBin, Tool, None, Root) carry only
 * their identifier.
 */
using System.ComponentModel;

namespace Surpass.Domain;

/// <summary>
/// Values are implicit and count up from zero in declaration order, so inserting or reordering
/// members changes the numbers of all later ones (CqtTable is currently 33).
/// </summary>
public enum ItemType
{
    [Description("Introduction Page")]
    IntroductionPage,
    Folder,
    [Description("Multiple Choice")]
    MultipleChoice,
    [Description("Multiple Response")]
    MultipleResponse,
    [Description("Either Or")]
    EitherOr,
    [Description("Numerical Entry")]
    NumericalEntry,
    [Description("Fill in the blank")]
    FillInTheBlank,
    [Description("Short Answer")]
    ShortAnswer,
    [Description("Essay")]
    Essay,
    [Description("Select from a list")]
    SelectFromAList,
    RecycleBin,
    Tool,
    /// <summary>
    /// None is 12, not zero. The default value of this enum is IntroductionPage.
    /// </summary>
    None,
    [Description("Information Page")]
    InformationPage,
    [Description("File Attach")]
    FileAttach,
    [Description("Matching Boxes")]
    MatchingBoxes,
    [Description("Drag And Drop")]
    DragAndDrop,
    [Description("Equation Entry")]
    EquationEntry,
    [Description("Hot Spot")]
    HotSpot,
    [Description("Table Entry")]
    TableEntry,
    [Description("Finish Page")]
    FinishPage,
    Root,
    [Description("Spreadsheet")]
    Spreadsheet,
    [Description("Multiple Choice Survey")]
    MultipleChoiceSurvey,
    [Description("Multiple Response Survey")]
    MultipleResponseSurvey,
    [Description("Essay Survey")]
    EssaySurvey,
    [Description("Item Set")]
    ItemSet,
    [Description("Voice Capture")]
    VoiceCapture,
    [Description("Custom Item")]
    CustomItem,
    [Description("Likert")]
    Likert,
    /// <summary>
    /// Some labels differ from their identifiers: TbsItem reads "Task Based Simulation" and CqtItem
    /// "Custom Question".
    /// </summary>
    [Description("Task Based Simulation")]
    TbsItem,
    [Description("Custom Question")]
    CqtItem,
    [Description("Fraction Entry")]
    FractionEntryItem,
    [Description("Custom Table")]
    CqtTable
}
