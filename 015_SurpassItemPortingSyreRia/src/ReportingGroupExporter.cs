/*
 * Builds the reporting-group definition for a tag group: an ident and title plus a list of
 * outcome-processing steps. The first step always sums item scores, mapping RAWSCORE onto a
 * declared SCORE variable, and it can be limited to scored items only. When scaling settings are
 * given, a second "Scaled" step is appended. That step is fed by RAWSCORE.NORMALIZED and set up
 * with the scaling bounds. The list order is always the sum step first and the scaled step second.
 */
using Surpass.Export.SyreRia.Serialization;
using System.Collections.Generic;

namespace Surpass.Export.SyreRia
{
    public class ReportingGroupExporter
    {
        public SyreriaReportingGroupType Export(
            ReportingGroupSettings tagGroupSettings,
            bool excludeNonScoredItems,
            ReportingScalingSettings scaling)
        {
            var group = new SyreriaReportingGroupType
            {
                Ident = tagGroupSettings.Ident,
                Title = tagGroupSettings.Title
            };

            var scoreProcessing = GetSumOfScoreProcessing();
            group.Outcomes_Processing.Add(scoreProcessing);

            // The scored-only condition replaces any condition on the sum step, which is already
            // in the group's list. Only this step is filtered, not the scaled one.
            if (excludeNonScoredItems)
            {
                scoreProcessing.Objects_Condition = new List<Objects_ConditionType> { GetScoredOnlyCondition() };
            }
            // Null scaling means the group reports only the summed score.
            if (scaling is not null)
            {
                group.Outcomes_Processing.Add(GetScaledProcessing(scaling));
            }

            return group;
        }

        /// <summary>
        /// SCORE is declared here and mapped from RAWSCORE. The scaled step's map output then uses
        /// SCORE as its value.
        /// </summary>
        private static SyreriaOutcomesProcessingType GetSumOfScoreProcessing() => new()
        {
            Scoremodel = "SumOfScores",
            Outcomes =
            {
                new OutcomesType
                {
                    Decvar =
                    {
                        new DecvarType
                        {
                            Varname = "SCORE"
                        }
                    }
                }
            },
            Map_Output =
            {
                new Map_OutputType
                {
                    Varname = "SCORE",
                    Value = "RAWSCORE"
                }
            }
        };

        private static Objects_ConditionType GetScoredOnlyCondition() => new()
        {
            Outcomes_Scored =
            {
                new SyreriaOutcomes_ScoredType
                {
                    Scored = true
                }
            }
        };

        /// <summary>
        /// The input range is fixed at 0 to 1 with precision 0. The scale_min and scale_max values
        /// come from the settings via string interpolation, which uses the current culture, so
        /// settings of 200 and 800 become "200" and "800".
        /// </summary>
        private static SyreriaOutcomesProcessingType GetScaledProcessing(ReportingScalingSettings scaling) => new()
        {
            Scoremodel = "Scaled",
            Outcomes =
            {
                new OutcomesType
                {
                    Decvar =
                    {
                        new DecvarType
                        {
                            Varname = "SCALED_VALUE"
                        }
                    }
                }
            },
            Map_Output =
            {
                new Map_OutputType
                {
                    Varname = "SCALED_VALUE",
                    Value = "SCORE"
                }
            },
            Processing_Parameter =
            {
                new Processing_ParameterType
                {
                    Pname = "inputvarname",
                    Value = "RAWSCORE.NORMALIZED"
                },
                new Processing_ParameterType
                {
                    Pname = "min",
                    Value = "0"
                },
                new Processing_ParameterType
                {
                    Pname = "max",
                    Value = "1"
                },
                new Processing_ParameterType
                {
                    Pname = "scale_min",
                    Value = $"{scaling.Min}"
                },
                new Processing_ParameterType
                {
                    Pname = "scale_max",
                    Value = $"{scaling.Max}"
                },
                new Processing_ParameterType
                {
                    Pname = "precision",
                    Value = "0"
                }
            }
        };
    }
}
