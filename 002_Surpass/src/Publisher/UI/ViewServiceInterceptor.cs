/*
 * Converts exceptions thrown by intercepted view-service calls into AppException, leaving some as
 * they are, before the base logging interceptor handles them.
 */
using System.ComponentModel;
using System.Reflection;
using Castle.DynamicProxy;
using Microsoft.Extensions.Logging;
using Surpass.Interceptors;
using Surpass.Publisher.Exceptions;

namespace Surpass.Publisher.UI;

public class ViewServiceInterceptor(ILoggerFactory loggerFactory) : LoggingInterceptor(loggerFactory)
{
	protected override void OnException(IInvocation invocation, ref Exception exception)
	{
		// The mapping runs before the base call, so the base interceptor sees the converted
		// exception.
		exception = HandleException(invocation, exception);

		base.OnException(invocation, ref exception);
	}

	private static Exception HandleException(IInvocation invocation, Exception exception)
	{
		var method = invocation.MethodInvocationTarget;
		var arguments = invocation.Arguments;

		// The Description attribute on the target method names the operation; without one, a
		// method named Save yields "Save failed with an error".
		string operation = method.GetCustomAttributes<DescriptionAttribute>(inherit: true).FirstOrDefault()?.Description ?? method.Name;

		// Arms are checked in order: an existing AppException passes through, and cancellation
		// passes through only when its token was one of the call's arguments, while any other
		// cancellation becomes a CommonError.
		return exception switch
		{
			AppException => exception,
			NotFoundException => new AppException(AppErrorCode.NotFound, exception.Message, exception),
			OperationCanceledException ex when arguments.Contains(ex.CancellationToken) => exception,
			ForbiddenException => new AppException(AppErrorCode.Forbidden, exception.Message, exception),
			_ => new AppException(AppErrorCode.CommonError, $"{operation} failed with an error", exception)
		};
	}
}
