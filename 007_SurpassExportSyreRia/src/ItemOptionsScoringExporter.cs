/*
 * Builds option-choice scoring in two modes, both keyed on letter idents given to options by their
 * position in the full option list. ExportAllCorrectScoring creates one condition that awards the
 * whole mark only when the response matches every correct option. ExportPartialScoring creates one
 * condition per correct option, each adding an equal share of the mark. Both set the outcome
 * maximum to the mark and its default to 0.
 */
using System.Globalization;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public class ItemOptionsScoringExporter : IItemOptionsScoringExporter
{
    public ItemOptionsScoringExportResult ExportAllCorrectScoring(IEnumerable<ItemOption> options,
        int mark, string responseId)
    {
        var correctOptions = options.Where(x => x.Correct)
            .ToArray();

        // Idents come from every option, not just the correct ones, so the third option is C
        // whether or not it is correct.
        var optionIdents = GetOptionIdents(options);
        var result = new ResprocessingType
        {
            Outcomes = new OutcomesType
            {
                Decvar =
                {
                    new DecvarType
                    {
                        Vartype = DecvarTypeVartype.Integer,
                        Defaultval = "0",
                        Maxvalue = $"{mark}"
                    }
                }
            },
            Respcondition =
            {
                new RespconditionType
                {
                    Title = "Correct",
                    Conditionvar = new ConditionvarType
                    {
                        And = correctOptions
                            .Select(opt => new AndType
                            {
                                Varequal =
                                {
                                    new VarequalType
                                    {
                                        Respident = responseId ?? string.Empty,
                                        Value = optionIdents[opt]
                                    }
                                }
                            })
                            .ToList()
                    },
                    Setvar =
                    {
                        new SetvarType
                        {
                            Action = SetvarTypeAction.Set,
                            Value = $"{mark}"
                        }
                    }
                }
            }
        };

        return new ItemOptionsScoringExportResult(result);
    }

    public ItemOptionsScoringExportResult ExportPartialScoring(IEnumerable<ItemOption> options,
        int mark, string responseId)
    {
        var correctOptions = options.Where(x => x.Correct)
            .ToArray();
        // Example: a mark of 2 over 3 correct options gives 0.666..., rounded to 0.67 per option.
        // With no correct options the division yields infinity or NaN, but no conditions are
        // built, so the weight is never written.
        double correctOptionWeight = (double)mark / correctOptions.Length;
        correctOptionWeight = Math.Round(correctOptionWeight, 2);
        var optionIdents = GetOptionIdents(options);
        ResprocessingType result = new()
        {
            Outcomes = new OutcomesType
            {
                Decvar =
                {
                    new DecvarType
                    {
                        Vartype = DecvarTypeVartype.Decimal,
                        Defaultval = "0",
                        Maxvalue = $"{mark}"
                    }
                }
            },
            Respcondition = correctOptions
                .Select(opt => new RespconditionType
                {
                    Title = "Correct",
                    Conditionvar = new ConditionvarType
                    {
                        Varequal =
                        {
                            new VarequalType
                            {
                                Respident = responseId,
                                Value = optionIdents[opt]
                            }
                        }
                    },
                    Setvar =
                    {
                        new SetvarType
                        {
                            // Each matched correct option adds its share, and the invariant
                            // culture keeps the decimal point as a dot.
                            Action = SetvarTypeAction.Add,
                            Value = correctOptionWeight.ToString(CultureInfo.InvariantCulture)
                        }
                    }
                })
                .ToList()
        };
        return new ItemOptionsScoringExportResult(result);
    }

    private static Dictionary<ItemOption, string> GetOptionIdents(IEnumerable<ItemOption> options)
    {
        // The same option appearing twice makes ToDictionary throw an ArgumentException.
        return options
            .Select((o, i) => (Option: o, Ident: ItemOptionIdentGenerator.GetLettersIdent(i)))
            .ToDictionary(x => x.Option, x => x.Ident);
    }
}
