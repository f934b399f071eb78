// Stand-in for the server maker's SDK data contracts of an item's parts (components, media links,
// options, feedback, questions): only the members that the program reads or sets.
using SurpassApiSdk.DataContracts.Item.Details.Items;
using SurpassApiSdk.DataContracts.Item.Enums;

namespace SurpassApiSdk.DataContracts.Item.Details
{
    public class MediaItemDetailResource
    {
        public int Id { get; set; }
        public string ExternalId { get; set; }
    }

    public class MultimediaBaseComponentResource
    {
        public string Text { get; set; }
        public string MathMl { get; set; }
        public MediaItemDetailResource Media { get; set; }
    }

    public class MultimediaComponentResource : MultimediaBaseComponentResource
    {
    }

    public class SupportingContentComponentResource : MultimediaBaseComponentResource
    {
        public ContentTypeKey ContentType { get; set; }
    }

    public enum ContentTypeKey
    {
        RichText,
        MathMl,
        Media,
    }

    public class ItemFeedbackResource
    {
        public string Text { get; set; }
        public List<MediaItemDetailResource> SourceMaterials { get; set; }
        public List<MediaItemDetailResource> MediaItems { get; set; }
    }

    public class AssistiveMediaLinkedResource
    {
        public int? Id { get; set; }
    }

    /// <summary>
    /// An item's assistive media entry, read through the item.
    /// </summary>
    public class AssistiveMediaResource
    {
        public int? Id { get; set; }
        public string Name { get; set; }
    }

    public class ItemFolderResource
    {
        public int? Id { get; set; }
    }

    public class ItemOptionResource
    {
        public int Id { get; set; }
        public string Label { get; set; }
        public bool Correct { get; set; }
        public bool ExclusiveOption { get; set; }
        public string RationaleText { get; set; }
        public AssistiveMediaLinkedResource AssistiveMedia { get; set; }
        public List<MultimediaBaseComponentResource> AnswerColumns { get; set; }
    }

    public class ItemOptionUpdateResource
    {
        public string Label { get; set; }
        public bool Correct { get; set; }
        public string RationaleText { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// The options of an option question.
    /// </summary>
    public class OptionListResource<T>
    {
        public List<T> Options { get; set; }
    }

    /// <summary>
    /// A question of a type whose details the program does not read.
    /// </summary>
    public class QuestionResource
    {
    }

    /// <summary>
    /// A multiple choice, multiple response or either/or question.
    /// </summary>
    public class OptionQuestionResource : QuestionResource
    {
        public OptionListResource<ItemOptionResource> OptionList { get; set; }
        public AnswerWidthRatio? AnswerWidthRatio { get; set; }
        public bool? Randomise { get; set; }
        public bool? AddLabelsToOptions { get; set; }
        public string TableOptionsHtml { get; set; }
        public int? MaxSelections { get; set; }
        public bool? PartialMarks { get; set; }
        public bool ExclusiveOptionEnabled { get; set; }
    }

    public class HotSpotQuestionResource : QuestionResource
    {
        public HotSpotType Type { get; set; }
        public List<HotSpotZonePointResource> HotSpotZonePoints { get; set; }
        public BackgroundImageResource BackgroundImage { get; set; }
    }
}

namespace SurpassApiSdk.DataContracts.Item.Details.Items
{
    using SurpassApiSdk.DataContracts.Item.Details;

    public class BackgroundImageResource
    {
        public int? Height { get; set; }
        public int? Width { get; set; }
        public MediaItemDetailResource MediaItem { get; set; }
    }

    public class HotSpotPointResource
    {
        public double Left { get; set; }
        public double Top { get; set; }
    }

    public class HotSpotZonePointResource
    {
        public int Order { get; set; }
        public HotSpotPointResource Point { get; set; }
    }

    /// <summary>
    /// A multiple choice question as it is posted with a new item.
    /// </summary>
    public class MultipleChoiceItemUpdateResource
    {
        public bool RationaleEnabled { get; set; }
        public bool Randomise { get; set; }
        public bool AddLabelsToOptions { get; set; }
        public OptionListResource<ItemOptionUpdateResource> OptionList { get; set; }
    }
}

namespace SurpassApiSdk.DataContracts.Item.Enums
{
    public enum HotSpotType
    {
        Rectangle,
        Polygon,
    }

    public enum AnswerWidthRatio
    {
        FullWidth,
        OneThird,
        TwoThirds,
    }
}
