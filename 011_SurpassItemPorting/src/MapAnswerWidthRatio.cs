/*
 * Converts the SDK's answer width ratio enum into the porting model's enum, one to one, for
 * FullWidth, OneThird and TwoThirds.
 */
namespace Surpass.ItemPorting;

using ApiEnums = SurpassApiSdk.DataContracts.Item.Enums;

internal class MapAnswerWidthRatio
{
    public static Surpass.ItemPorting.AnswerWidthRatio
        FromKey(ApiEnums.AnswerWidthRatio ratioKey)
    {
        // Any other value, such as an out-of-range integer cast to the enum, throws
        // ArgumentOutOfRangeException.
        return ratioKey switch
        {
            ApiEnums.AnswerWidthRatio.FullWidth => Surpass.ItemPorting.AnswerWidthRatio.FullWidth,
            ApiEnums.AnswerWidthRatio.OneThird => Surpass.ItemPorting.AnswerWidthRatio.OneThird,
            ApiEnums.AnswerWidthRatio.TwoThirds => Surpass.ItemPorting.AnswerWidthRatio.TwoThirds,
            _ => throw new ArgumentOutOfRangeException(nameof(ratioKey), ratioKey, null)
        };
    }
}
