/*
 * Converts the SDK answer width ratio to the export enum by numeric cast.
 */
namespace Surpass.Export.SyreRia
{
	internal class MapAnswerWidthRatio
	{
		public static AnswerWidthRatio FromKey(SurpassApiSdk.DataContracts.Item.Enums.AnswerWidthRatio ratioKey) => (AnswerWidthRatio)ratioKey;
	}
}
