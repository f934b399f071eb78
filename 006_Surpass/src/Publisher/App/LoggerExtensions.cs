/*
 * Logs an exception at Fatal level as the reason the program stopped.
 */
using NLog;

namespace Surpass.Publisher.App;

internal static class LoggerExtensions
{
    public static void ProgramStopped(this Logger logger, Exception ex) => logger.Fatal(ex, "Stopped program because of exception");
}
