/*
 * Turns a list of options into scoring data in one of two ways. Options are labelled by their
 * position with letters (A, B, ... Z, AA, ...), and only options flagged Correct produce
 * conditions. All-correct scoring builds one condition that combines every correct option and sets
 * the whole mark. Partial scoring builds one condition per correct option, each adding an equal
 * share of the mark rounded to two places.
 */
namespace Surpass.ItemPorting.SyreRia
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Surpass.ItemPorting.SyreRia.Serialization;

    /// <inheritdoc/>
    public class ItemOptionsScoringExporter : IItemOptionsScoringExporter
    {
        /// <inheritdoc/>
        public ItemOptionsScoringExportResult ExportAllCorrectScoring(IEnumerable<ItemOption> options, int mark, string responseId)
        {
            // The options sequence is enumerated several times across these lines. Options that
            // compare equal make ToDictionary throw, because they become duplicate keys.
            var optionIdents = GetOptionIdents(options);
            var correct = options.Where(x => x.Correct).ToArray();
            var scoring = new ResprocessingType
            {
                Outcomes = new OutcomesType
                {
                    Decvar =
                    {
                        new DecvarType
                        {
                            // This outcome has a default and a maximum but no minimum value.
                            Vartype = DecvarTypeVartype.Integer,
                            Defaultval = "0",
                            Maxvalue = $"{mark}",
                        },
                    },
                },
                Respcondition =
                {
                    new RespconditionType
                    {
                        // Each correct option becomes its own AndType entry in the And list; with
                        // no correct options the list is empty.
                        Title = "Correct",
                        Conditionvar = new ConditionvarType
                        {
                            And = correct.Select(opt => new AndType
                            {
                                Varequal =
                                {
                                    new VarequalType
                                    {
                                        // A null responseId becomes an empty string here, whereas
                                        // partial scoring passes it through unchanged.
                                        Respident = responseId ?? string.Empty,
                                        Value = optionIdents[opt],
                                    },
                                },
                            }).ToList(),
                        },
                        Setvar =
                        {
                            new SetvarType
                            {
                                // With mark 3, a match sets the outcome to exactly 3.
                                Action = SetvarTypeAction.Set,
                                Value = $"{mark}",
                            },
                        },
                    },
                },
            };

            return new ItemOptionsScoringExportResult(scoring);
        }

        /// <inheritdoc/>
        public ItemOptionsScoringExportResult ExportPartialScoring(IEnumerable<ItemOption> options, int mark, string responseId)
        {
            var optionIdents = GetOptionIdents(options);
            var correct = options.Where(x => x.Correct).ToArray();

            // For example, mark 2 with three correct options gives about 0.6667, which becomes
            // 0.67. With no correct options the division gives Infinity or NaN, but no conditions
            // are built, so that value is never written.
            var correctOptionWeight = mark / (double)correct.Length;
            // Math.Round without a mode rounds midpoints to even, so 0.125 becomes 0.12.
            correctOptionWeight = Math.Round(correctOptionWeight, 2);

            var scoring = new ResprocessingType
            {
                Outcomes = new OutcomesType
                {
                    Decvar =
                    {
                        new DecvarType
                        {
                            // The outcome is decimal because each per-option share can be
                            // fractional.
                            Vartype = DecvarTypeVartype.Decimal,
                            Defaultval = "0",
                            Maxvalue = $"{mark}",
                        },
                    },
                },
                Respcondition = correct.Select(opt => new RespconditionType
                {
                    Title = "Correct",
                    Conditionvar = new ConditionvarType
                    {
                        Varequal =
                        {
                            new VarequalType
                            {
                                Respident = responseId,
                                Value = optionIdents[opt],
                            },
                        },
                    },
                    Setvar =
                    {
                        new SetvarType
                        {
                            // Add accumulates, so each matched correct option adds its share on
                            // top of the default 0.
                            Action = SetvarTypeAction.Add,
                            Value = correctOptionWeight.ToString(CultureInfo.InvariantCulture),
                        },
                    },
                }).ToList(),
            };

            return new ItemOptionsScoringExportResult(scoring);
        }

        /// <summary>
        /// Labels follow the order of enumeration, for example index 0 gives "A" and index 27 gives
        /// "AB".
        /// </summary>
        private static Dictionary<ItemOption, string> GetOptionIdents(IEnumerable<ItemOption> options)
        {
            return options.Select((o, i) => (option: o, ident: ItemOptionIdentGenerator.GetLettersIdent(i)))
                .ToDictionary(x => x.option, x => x.ident);
        }
    }
}
