/*
 * Casts the SDK answer-width ratio enum to the export enum by underlying value.
 */
namespace Surpass.Export.AdobeInDesign;

class MapAnswerWidthRatio
{
    public static AnswerWidthRatio FromKey(SurpassApiSdk.DataContracts.Item.Enums.AnswerWidthRatio ratioKey) => (AnswerWidthRatio)ratioKey;
}
