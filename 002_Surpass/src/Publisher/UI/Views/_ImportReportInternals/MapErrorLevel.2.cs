/*
 * Converts the import library's error level to the UI's ErrorLevel; any unknown value becomes
 * Information.
 */
namespace Surpass.Publisher.UI.Views._ImportReportInternals;

public static class MapErrorLevel
{
  public static ErrorLevel From(Surpass.Import.ErrorLevel source)
  {
    var e = source switch
    {
      Surpass.Import.ErrorLevel.Information=> ErrorLevel.Information,
      Surpass.Import.ErrorLevel.Warning => ErrorLevel.Warning,
      Surpass.Import.ErrorLevel.Error => ErrorLevel.Error,
      _ => ErrorLevel.Information
    };

    return e;
  }
}
