namespace Surpass.Export.Spreadsheet;

internal static class MapAnswerWidthRatio
{
    public static AnswerWidthRatio FromKey(SurpassApiSdk.DataContracts.Item.Enums.AnswerWidthRatio ratioKey)
    {
        // The key converts implicitly to AnswerWidthRatio, so no value is remapped here.
        return ratioKey;
    }
}
