using System.Reflection;
using Castle.DynamicProxy;
using Microsoft.Extensions.Logging;
using Surpass.Logging;

namespace Surpass.Interceptors;

/// <summary>
/// Logs each call with its arguments, its end and its failure. Parameters marked SkipLogging are
/// left out and those marked LogSensitive are masked.
/// </summary>
public class LoggingInterceptor : AsyncInterceptorBase
{
    private readonly ILoggerFactory _loggerFactory;

    public LoggingInterceptor(ILoggerFactory loggerFactory)
    {
        _loggerFactory = loggerFactory;
    }

    protected override async Task InterceptAsync(IInvocation invocation, IInvocationProceedInfo proceedInfo, Func<IInvocation, IInvocationProceedInfo, Task> proceed)
    {
        LogStarted(invocation);
        try
        {
            await proceed(invocation, proceedInfo).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            var handled = Handle(invocation, ex);
            if (ReferenceEquals(handled, ex))
            {
                throw;
            }
            throw handled;
        }
        LogCompleted(invocation);
    }

    protected override async Task<TResult> InterceptAsync<TResult>(IInvocation invocation, IInvocationProceedInfo proceedInfo, Func<IInvocation, IInvocationProceedInfo, Task<TResult>> proceed)
    {
        LogStarted(invocation);
        TResult result;
        try
        {
            result = await proceed(invocation, proceedInfo).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            var handled = Handle(invocation, ex);
            if (ReferenceEquals(handled, ex))
            {
                throw;
            }
            throw handled;
        }
        LogCompleted(invocation);
        return result;
    }

    /// <summary>
    /// Logs the failure. An override may replace the exception first; the one left in
    /// exception is thrown to the caller.
    /// </summary>
    protected virtual void OnException(IInvocation invocation, ref Exception exception)
    {
        var logger = GetLogger(invocation);

        if (exception is OperationCanceledException)
        {
            logger.LogInformation("{Method} was cancelled", invocation.Method.Name);
        }
        else
        {
            logger.LogError(exception, "{Method} failed", invocation.Method.Name);
        }
    }

    private Exception Handle(IInvocation invocation, Exception exception)
    {
        OnException(invocation, ref exception);
        return exception;
    }

    private void LogStarted(IInvocation invocation)
    {
        var parameters = invocation.Method.GetParameters();
        var arguments = parameters
            .Select((p, i) => (Parameter: p, Value: invocation.Arguments[i]))
            .Where(x => x.Parameter.GetCustomAttribute<SkipLoggingAttribute>() == null)
            .Select(x => $"{x.Parameter.Name}: {(x.Parameter.GetCustomAttribute<LogSensitiveAttribute>() != null ? "***" : x.Value)}");

        GetLogger(invocation).LogInformation("{Method}({Arguments}) started", invocation.Method.Name, string.Join(", ", arguments));
    }

    private void LogCompleted(IInvocation invocation)
    {
        GetLogger(invocation).LogInformation("{Method} completed", invocation.Method.Name);
    }

    private ILogger GetLogger(IInvocation invocation)
    {
        return _loggerFactory.CreateLogger(invocation.TargetType?.FullName ?? invocation.Method.DeclaringType!.FullName!);
    }
}
