/*
 * Guard methods that throw AppException with the Validation code when a check fails;
 * CallerArgumentExpression fills paramName with the caller's argument text, so
 * Validate.NotNull(settings) reports 'settings' is null.
 */
using System.Runtime.CompilerServices;

namespace Surpass.Publisher;

public static class Validate
{
	public static void NotNull<T>(T value, [CallerArgumentExpression(nameof(value))] string? paramName = null)
	{
		if (value is null)
		{
			throw new AppException(AppErrorCode.Validation, $"'{paramName}' is null.");
		}
	}

	/// <summary>
	/// Null also counts as empty here.
	/// </summary>
	public static void NotEmpty(string value, [CallerArgumentExpression(nameof(value))] string? paramName = null)
	{
		if (string.IsNullOrEmpty(value))
		{
			throw new AppException(AppErrorCode.Validation, $"'{paramName}' is empty.");
		}
	}

	/// <summary>
	/// A string of only spaces, such as "  ", fails as well.
	/// </summary>
	public static void NotEmptyOrWhiteSpace(string value, [CallerArgumentExpression(nameof(value))] string? paramName = null)
	{
		if (string.IsNullOrWhiteSpace(value))
		{
			throw new AppException(AppErrorCode.Validation, $"'{paramName}' is empty or white space.");
		}
	}

	/// <summary>
	/// Zero is allowed.
	/// </summary>
	public static void NonNegative(int value, [CallerArgumentExpression(nameof(value))] string? paramName = null)
	{
		if (value < 0)
		{
			throw new AppException(AppErrorCode.Validation, $"'{paramName}' cannot be negative.");
		}
	}

	/// <summary>
	/// Zero is rejected, unlike NonNegative.
	/// </summary>
	public static void IsPositive(int value, [CallerArgumentExpression(nameof(value))] string? paramName = null)
	{
		if (value <= 0)
		{
			throw new AppException(AppErrorCode.Validation, $"'{paramName}' must be positive.");
		}
	}
}
