/*
 * Guard helpers that throw AppException with AppErrorCode.Generic. The message names the argument
 * through CallerArgumentExpression, so Validate.NotNull(options.Url) reports "'options.Url' is
 * null." without the caller passing a name.
 */
using System.Runtime.CompilerServices;

namespace Surpass.Publisher;

public static class Validate
{
  public static void NotNull<T>(
    T value,
    [CallerArgumentExpression(nameof(value))] string? paramName = null)
  {
    if (value is null)
    {
      throw new AppException(AppErrorCode.Generic, $"'{paramName}' is null.");
    }
  }

  public static void NotEmpty(
    string value,
    [CallerArgumentExpression(nameof(value))] string? paramName = null)
  {
    // A null string fails here too, not only "".
    if (string.IsNullOrEmpty(value))
    {
      throw new AppException(AppErrorCode.Generic, $"'{paramName}' is empty.");
    }
  }

  public static void NotEmptyOrWhiteSpace(
    string value,
    [CallerArgumentExpression(nameof(value))] string? paramName = null)
  {
    // Null, "" and strings of only spaces, tabs or newlines all fail.
    if (string.IsNullOrWhiteSpace(value))
    {
      throw new AppException(AppErrorCode.Generic, $"'{paramName}' is empty or white space.");
    }
  }

  public static void NonNegative(
    int value,
    [CallerArgumentExpression(nameof(value))] string? paramName = null)
  {
    // Zero passes here but fails IsPositive below.
    if (value < 0)
    {
      throw new AppException(AppErrorCode.Generic, $"'{paramName}' cannot be negative.");
    }
  }

  public static void IsPositive(
    int value,
    [CallerArgumentExpression(nameof(value))] string? paramName = null)
  {
    if (value <= 0)
    {
      throw new AppException(AppErrorCode.Generic, $"'{paramName}' must be positive.");
    }
  }
}
