namespace Surpass.ItemPorting.SyreRia
{
    using Surpass.ItemPorting.SyreRia.Serialization;

    /// <inheritdoc/>
    public class ItemOptionsQuestionExportStructure : QuestionExportStructure
    {
        /// <summary>
        /// Gets or sets the options that should be exported with this question.
        /// </summary>
        public Response_LidType Options { get; set; } = new();

        /// <summary>
        /// Gets or sets the option summary of answers for this iteam.
        /// </summary>
        public ResprocessingType Scoring { get; set; } = new();
    }
}
