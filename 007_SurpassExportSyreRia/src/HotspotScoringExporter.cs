/*
 * Builds the scoring rules for a hotspot question. There is one integer outcome from 0 to the
 * question's mark, defaulting to 0. There is also one condition titled Correct, which sets the
 * outcome to the full mark when the response equals the literal value "A". The response ident is
 * PublishId plus the suffix, so it must match the ident HotspotResponseExporter gives the
 * response.
 */
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public class HotspotScoringExporter : IHotspotScoringExporter
{
    public ResprocessingType Export(HotspotQuestion item, string responseSuffix)
    {
        return new ResprocessingType
        {
            Outcomes = new OutcomesType
            {
                Decvar =
                {
                    new DecvarType
                    {
                        Vartype = DecvarTypeVartype.Integer,
                        Defaultval = "0",
                        Minvalue = "0",
                        Maxvalue = item.Mark.ToString()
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
                        And =
                        {
                            new AndType
                            {
                                Varequal =
                                {
                                    new VarequalType
                                    {
                                        // If this suffix differed from the one passed to the
                                        // response exporter, this condition would point at no
                                        // response.
                                        Respident = item.PublishId + responseSuffix,
                                        Value = "A"
                                    }
                                }
                            }
                        }
                    },
                    Setvar =
                    {
                        new SetvarType
                        {
                            Action = SetvarTypeAction.Set,
                            Value = item.Mark.ToString()
                        }
                    }
                }
            }
        };
    }
}
