/*
 * Lists three width ratios; serializers that honor EnumMember write each as its value, e.g.
 * "20/80".
 */
using System.Runtime.Serialization;

namespace Surpass.Export;

public enum AnswerWidthRatio
{
    [EnumMember(Value = "50/50")]
    e50and50,
    [EnumMember(Value = "20/80")]
    e20and80,
    [EnumMember(Value = "80/20")]
    e80and20,
}
