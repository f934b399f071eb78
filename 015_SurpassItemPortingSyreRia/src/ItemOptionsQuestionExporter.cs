/*
 * Defines the shared steps for exporters of option-based questions. Export runs the base export,
 * then the subclass's option export, then its scoring export. Subclasses fill target.Options and
 * target.Scoring. BuildItem adds the scoring to the item's response processing, and
 * BuildContentArea appends the options after the base content, wrapped in their own flow.
 */
namespace Surpass.ItemPorting.SyreRia
{
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using Microsoft.Extensions.DependencyInjection;
    using Surpass.ItemPorting.SyreRia.Serialization;

    /// <summary>
    /// Offers common methods and requirements for options based item exporters.
    /// </summary>
    /// <typeparam name="TItem">The option based question type.</typeparam>
    /// <typeparam name="TTarget">The target of the processing.</typeparam>
    public abstract class ItemOptionsQuestionExporter<TItem, TTarget> : QuestionExporter<TItem, TTarget>
        where TItem : OptionsChoiceQuestion
        where TTarget : ItemOptionsQuestionExportStructure, new()
    {
        /// <inheritdoc/>
        public ItemOptionsQuestionExporter(
            IMultimediaComponentExporter multimediaComponentExporter,
            ISourceMaterialExporter sourceMaterialExporter,
            IMediaExporter mediaExporter,
            IEnemiesExporter enemiesExporter,
            ITagsExporter tagsExporter,
            IPacsimMediaExporter pacsimMediaExporter)
            : base(
                  multimediaComponentExporter,
                  sourceMaterialExporter,
                  mediaExporter,
                  enemiesExporter,
                  tagsExporter,
                  pacsimMediaExporter)
        {
        }

        /// <summary>
        /// Add the serialization information for options.
        /// </summary>
        /// <param name="context">The export context.</param>
        protected abstract void ExportOptions(ItemExportContext<TItem, TTarget> context);

        /// <summary>
        /// Exports the scoring for this item.
        /// </summary>
        /// <param name="context">The item converting context.</param>
        protected abstract void ExportScoring(ItemExportContext<TItem, TTarget> context);

        /// <inheritdoc/>
        protected override void Export(ItemExportContext<TItem, TTarget> context)
        {
            base.Export(context);
            // The abstract steps run after the base export, with options before scoring, so a
            // scoring override can read options already written to the target.
            this.ExportOptions(context);
            this.ExportScoring(context);
        }

        /// <inheritdoc/>
        protected override ItemType BuildItem(ItemExportContext<TItem, TTarget> context)
        {
            var item = base.BuildItem(context);

            // Scoring starts as an empty ResprocessingType on the structure, so an empty block is
            // still added if ExportScoring never replaces it.
            item.Resprocessing.Add(context.Target.Scoring);

            return item;
        }

        /// <inheritdoc/>
        protected override void BuildContentArea(
            TTarget target,
            List<FlowType> contentArea,
            ExportSettings settings)
        {
            base.BuildContentArea(target, contentArea, settings);

            // The options are appended after everything the base method put into the content area.
            contentArea.Add(WrapInFlow(target.Options));
        }

        /// <summary>
        /// Each response gets a new flow that holds only that response.
        /// </summary>
        private static FlowType WrapInFlow(Response_LidType response)
        {
            return new FlowType
            {
                Response_Lid =
                {
                    response,
                },
            };
        }
    }
}
