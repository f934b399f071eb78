// Stand-in for the server maker's SDK data contracts of an item (the API's Item resource): only
// the members that the program reads or sets, under the JSON names the stand-in server sends.
using System.Text.Json.Serialization;
using SurpassApiSdk.DataContracts.Item.Details;
using SurpassApiSdk.DataContracts.Item.Details.Items;
using SurpassApiSdk.DataContracts.Tools;

namespace SurpassApiSdk.DataContracts.Item
{
    public class ItemHrefResourceBase
    {
        public int? Id { get; set; }
    }

    public class ItemResource : ItemHrefResourceBase
    {
        public string PublishId { get; set; }
        public int? ItemMajorVersion { get; set; }
        public int? ItemVersion { get; set; }
        public string Name { get; set; }
        public string Citations { get; set; }
        public ItemKind ItemType { get; set; }
        public ItemPurposeKey ItemPurpose { get; set; }
        public int Mark { get; set; }
        public MarkingTypeKey MarkingType { get; set; }
        public int? MarkingSchemeFileId { get; set; }
        public List<MediaItemDetailResource> SourceMaterials { get; set; }
        public List<MediaItemDetailResource> MediaItems { get; set; }
        public List<MultimediaComponentResource> StemComponents { get; set; }
        public List<SupportingContentComponentResource> SupportingContentComponents { get; set; }
        public List<ItemToolResource> Tools { get; set; }
        public ItemFeedbackResource GeneralFeedback { get; set; }
        public ItemFeedbackResource CorrectFeedback { get; set; }
        public ItemFeedbackResource IncorrectFeedback { get; set; }
        public AssistiveMediaLinkedResource AssistiveMedia { get; set; }
        public List<OptionQuestionResource> MultipleChoiceQuestions { get; set; }
        public List<OptionQuestionResource> MultipleResponseQuestions { get; set; }
        public List<OptionQuestionResource> EitherOrQuestions { get; set; }
        public List<HotSpotQuestionResource> HotSpotQuestions { get; set; }
        public List<QuestionResource> DragAndDropQuestions { get; set; }
        public List<QuestionResource> ShortAnswerQuestions { get; set; }
        public List<QuestionResource> EssayQuestions { get; set; }
        public List<QuestionResource> NumericalEntryQuestions { get; set; }
        public List<QuestionResource> FillInTheBlankQuestions { get; set; }
        public List<QuestionResource> SelectFromAListQuestions { get; set; }
        public List<QuestionResource> VoiceCaptureQuestions { get; set; }
        public List<QuestionResource> LikertQuestions { get; set; }
        public List<QuestionResource> FileAttachQuestions { get; set; }
        public List<QuestionResource> MatchingBoxesQuestions { get; set; }
        public List<QuestionResource> TbsQuestions { get; set; }
    }

    /// <summary>
    /// What is posted to create an item.
    /// </summary>
    public class ItemInputResource
    {
        public string Name { get; set; }
        public ItemSubjectResource Subject { get; set; }
        public ItemFolderResource Folder { get; set; }
        public int? Mark { get; set; }
        public ItemPurposeKey ItemPurpose { get; set; }
        public double? SeedPValue { get; set; }
        public int? SeedUsageCount { get; set; }
        public List<ItemToolResource> Tools { get; set; }
        public List<MediaItemDetailResource> MediaItems { get; set; }
        public List<MediaItemDetailResource> SourceMaterials { get; set; }
        public List<MultimediaComponentResource> StemComponents { get; set; }
        public List<MultipleChoiceItemUpdateResource> MultipleChoiceQuestions { get; set; }
    }

    public class ItemSubjectResource
    {
        public int? Id { get; set; }
        public string Reference { get; set; }
    }

    /// <summary>
    /// Item kinds as the item resource reports them; a basic page has the default.
    /// </summary>
    public enum ItemKind
    {
        Passive,
        Question,
        Survey,
        Custom,
    }

    public enum ItemPurposeKey
    {
        Unspecified,
        Summative,
        Formative,
    }

    public enum MarkingTypeKey
    {
        Computer,
        Human,
    }

    /// <summary>
    /// Item types by name, as the operations API sends them ("type"). The API's names and their
    /// older ("...Question") or survey forms read as one value.
    /// </summary>
    public enum ItemTypeKey
    {
        None,
        INVALID,
        TestTest,
        OptionsChoiceQuestion,
        MultipleChoice,
        MultipleChoiceQuestion = MultipleChoice,
        MultipleChoiceSurvey = MultipleChoice,
        MultipleResponse,
        MultipleResponseQuestion = MultipleResponse,
        MultipleResponseSurvey = MultipleResponse,
        EitherOr,
        EitherOrQuestion = EitherOr,
        HotSpot,
        DragAndDrop,
        DragAndDropQuestion = DragAndDrop,
        Essay,
        EssayQuestion = Essay,
        EssaySurvey = Essay,
        ShortAnswer,
        ShortAnswerQuestion = ShortAnswer,
        NumericalEntry,
        NumericalEntryQuestion = NumericalEntry,
        FillInTheBlank,
        FillInTheBlankQuestion = FillInTheBlank,
        SelectFromAList,
        SelectFromAListQuestion = SelectFromAList,
        VoiceCapture,
        VoiceCaptureQuestion = VoiceCapture,
        Likert,
        LikertQuestion = Likert,
        FileAttach,
        FileAttachQuestion = FileAttach,
        MatchingBoxes,
        MatchingBoxesQuestion = MatchingBoxes,
        TbsItem,
        TbsQuestion = TbsItem,
        CustomItem,
        Custom = CustomItem,
        ItemSet,
        OApiItemSet = ItemSet,
        Mst = ItemSet,
        IntroductionPage,
        AssessmentSummary = IntroductionPage,
        InformationPage,
        InformationSplashScreen = InformationPage,
        FinishPage,
        EquationEntryItem,
        TableEntry,
        Spreadsheet,
        CQTItem,
        FractionEntryItem,
        CQTTable,
    }
}
