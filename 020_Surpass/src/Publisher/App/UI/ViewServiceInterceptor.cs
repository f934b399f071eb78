/*
 * Defines an attribute that marks classes for interception by ViewServiceInterceptor. The
 * interceptor logs through the LoggingInterceptor base and first converts any exception from an
 * intercepted method into an AppException.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

using Surpass.Interceptors;

using Castle.DynamicProxy;
using Microsoft.Extensions.Logging;

namespace Surpass.Publisher.App.UI
{
    public class ViewServiceAttribute : InterceptorAttribute
    {
        public ViewServiceAttribute()
            : base(typeof(ViewServiceInterceptor))
        {
        }
    }

    public class ViewServiceInterceptor : LoggingInterceptor
    {
        public ViewServiceInterceptor(ILoggerFactory loggerFactory)
            : base(loggerFactory)
        {
        }

        protected override void OnException(IInvocation invocation, ref Exception exception)
        {
            // The exception is replaced before the base runs, so the base sees the converted
            // exception.
            exception = HandleException(invocation, exception);

            base.OnException(invocation, ref exception);
        }

        private static Exception HandleException(IInvocation invocation, Exception exception)
        {
            var method = invocation.MethodInvocationTarget;
            var args = invocation.Arguments;

            // The operation name comes from the method's Description attribute, or from the method
            // name if it has none, giving for example "Item list search".
            var operation = method.GetCustomAttributes<DescriptionAttribute>(true).FirstOrDefault()?.Description ?? method.Name;

            // An AppException passes as is, and a NotFoundException becomes NotFound. A
            // cancellation is kept only when its token was one of the call's arguments. Anything
            // else becomes an InternalError that wraps the original exception.
            exception = exception switch
            {
                AppException ex => ex,
                NotFoundException ex => new AppException(AppErrorCode.NotFound, ex.Message, ex),
                OperationCanceledException ex when args.Contains(ex.CancellationToken) => exception,
                _ => new AppException(AppErrorCode.InternalError, $"{operation} failed with an error", exception)
            };

            return exception;
        }
    }
}
