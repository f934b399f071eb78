/*
 * Guard helpers that throw an AppException with the ValidationFailure code. They name the
 * offending argument by the caller's expression text, which CallerArgumentExpression captures.
 */
using System.Runtime.CompilerServices;

namespace Surpass.Publisher.App
{
    public static class Validate
    {
        /// <summary>
        /// For example, Validate.NotNull(settings.Name) reports "'settings.Name' is null."; passing
        /// paramName explicitly replaces the captured text.
        /// </summary>
        public static void NotNull<T>(T? value, [CallerArgumentExpression(nameof(value))] string? paramName = null)
        {
            if (value is null)
                throw new AppException(AppErrorCode.ValidationFailure, $"'{paramName}' is null.");
        }

        public static void NotEmpty(string? value, [CallerArgumentExpression(nameof(value))] string? paramName = null)
        {
            if (string.IsNullOrEmpty(value))
                throw new AppException(AppErrorCode.ValidationFailure, $"'{paramName}' is empty.");
        }

        /// <summary>
        /// Unlike NotEmpty, this also rejects strings made only of whitespace, such as "  ".
        /// </summary>
        public static void NotEmptyOrWhiteSpace(string? value, [CallerArgumentExpression(nameof(value))] string? paramName = null)
        {
            if (string.IsNullOrWhiteSpace(value))
                throw new AppException(AppErrorCode.ValidationFailure, $"'{paramName}' is empty or white space.");
        }

        /// <summary>
        /// Zero passes this check but fails IsPositive.
        /// </summary>
        public static void NonNegative(int value, [CallerArgumentExpression(nameof(value))] string? paramName = null)
        {
            if (value < 0)
                throw new AppException(AppErrorCode.ValidationFailure, $"'{paramName}' cannot be negative.");
        }

        public static void IsPositive(int value, [CallerArgumentExpression(nameof(value))] string? paramName = null)
        {
            if (value <= 0)
                throw new AppException(AppErrorCode.ValidationFailure, $"'{paramName}' must be positive.");
        }
    }
}
