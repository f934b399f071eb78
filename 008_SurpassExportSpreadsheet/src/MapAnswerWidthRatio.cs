namespace Surpass.Export.Spreadsheet;

internal static class MapAnswerWidthRatio
{
    public static AnswerWidthRatio FromKey(SurpassApiSdk.DataContracts.Item.Enums.AnswerWidthRatio ratioKey)
    {
        // The key is cast to AnswerWidthRatio, so each member keeps its number.
        return (AnswerWidthRatio)ratioKey;
    }
}
