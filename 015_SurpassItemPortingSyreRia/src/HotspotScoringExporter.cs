/*
 * Builds the scoring block for a hotspot question as one integer outcome and one condition. The
 * outcome runs from zero to the question's mark. The condition compares a single response, named
 * by the item's publish ID followed by the given suffix, with the value "A". Nothing is stored
 * between calls.
 */
namespace Surpass.ItemPorting.SyreRia
{
    using Surpass.ItemPorting.SyreRia.Serialization;

    /// <inheritdoc/>
    public class HotspotScoringExporter : IHotspotScoringExporter
    {
        /// <inheritdoc/>
        public ResprocessingType Export(HotspotQuestion item, string responseSuffix)
        {
            var scoring = new ResprocessingType
            {
                Outcomes = new OutcomesType
                {
                    Decvar =
                    {
                        new DecvarType
                        {
                            // The integer outcome starts at "0", so a response that does not match
                            // the condition leaves the score at zero.
                            Vartype = DecvarTypeVartype.Integer,
                            Defaultval = "0",
                            Minvalue = "0",
                            Maxvalue = $"{((Question)item).Mark}",
                        },
                    },
                },
                Respcondition =
                {
                    new RespconditionType
                    {
                        Title = "Correct",
                        Conditionvar = new ConditionvarType
                        {
                            And =
                            {
                                new AndType
                                {
                                    Varequal =
                                    {
                                        new VarequalType
                                        {
                                            // The identifier is the publish ID with responseSuffix
                                            // appended as is; an empty suffix leaves the publish
                                            // ID alone.
                                            Respident = item.PublishId + responseSuffix,
                                            Value = "A",
                                        },
                                    },
                                },
                            },
                        },

                        // Only if the student got the question perfectly right do we set the value to the mark, otherwise 0.
                        Setvar =
                        {
                            new SetvarType
                            {
                                // Set replaces the outcome rather than adding to it, so the score
                                // is either the default 0 or the whole mark.
                                Action = SetvarTypeAction.Set,
                                Value = ((Question)item).Mark.ToString(),
                            },
                        },
                    },
                },
            };

            return scoring;
        }
    }
}
