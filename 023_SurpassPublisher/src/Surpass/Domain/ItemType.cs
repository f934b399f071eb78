/*
 * Item kinds with implicit sequential values counted from IntroductionPage = 0, so each member's
 * number depends on its position; inserting or reordering members shifts every later value. Most
 * members carry a Description label, while Folder, RecycleBin, Tool, None and Root have none.
 */
using System.ComponentModel;

namespace Surpass.Domain
{
    public enum ItemType
    {
        [Description("Introduction Page")]
        IntroductionPage = 0,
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
        /// None is 12, not 0; default(ItemType) is IntroductionPage.
        /// </summary>
        None,
        [Description("Information Page")] InformationPage,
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
        [Description("Task Based Simulation")]
        TbsItem,
        [Description("Custom Question")]
        CqtItem,
	    [Description("Fraction Entry")]
		FractionEntryItem,
		/// <summary>
		/// Last member, value 33.
		/// </summary>
		[Description("Custom Table")]
		CqtTable
    }
}
