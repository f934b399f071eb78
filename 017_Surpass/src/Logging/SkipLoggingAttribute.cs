namespace Surpass.Logging;

/// <summary>
/// The parameter is left out of the log.
/// </summary>
[AttributeUsage(AttributeTargets.Parameter)]
public sealed class SkipLoggingAttribute : Attribute
{
}
