namespace Surpass.Logging;

/// <summary>
/// The parameter's value is logged masked.
/// </summary>
[AttributeUsage(AttributeTargets.Parameter)]
public sealed class LogSensitiveAttribute : Attribute
{
}
