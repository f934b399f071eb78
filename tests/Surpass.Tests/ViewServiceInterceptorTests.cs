/*
 * Registers a sample view service, lets SetupInterceptors wrap it in a proxy, and checks how the
 * proxy handles what the service throws. NotFoundException and ForbiddenException become an
 * AppException with the matching error code, and an AppException passes through as the same
 * instance. Any other exception becomes a CommonError whose message is built from the method's
 * Description. A cancellation passes through only when it carries the caller's own token.
 */
using System.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using Surpass.DependencyInjection;
using Surpass.Publisher;
using Surpass.Publisher.Exceptions;
using Surpass.Publisher.UI;

namespace Surpass.Tests;

/// <summary>
/// Every view service is proxied by SetupInterceptors, and ViewServiceInterceptor turns what it
/// throws into the AppException that the screens show.
/// </summary>
public class ViewServiceInterceptorTests
{
    public interface ISampleService
    {
        Task RunAsync(Exception toThrow, CancellationToken ct);
    }

    [ViewService]
    public class SampleService : ISampleService
    {
        [Description("Sample operation")]
        public Task RunAsync(Exception toThrow, CancellationToken ct) => Task.FromException(toThrow);
    }

    private static ISampleService CreateProxiedService()
    {
        var services = new ServiceCollection()
            .AddLogging()
            .AddTransient<ISampleService, SampleService>();
        services.SetupInterceptors();
        return services.BuildServiceProvider().GetRequiredService<ISampleService>();
    }

    [Fact]
    public async Task Exceptions_are_mapped_to_app_errors()
    {
        var service = CreateProxiedService();
        // A runtime type other than SampleService shows that the registration was replaced by a
        // proxy.
        Assert.NotEqual(typeof(SampleService), service.GetType());

        var notFound = await Assert.ThrowsAsync<AppException>(() => service.RunAsync(new NotFoundException("Item list not found"), default));
        Assert.Equal(AppErrorCode.NotFound, notFound.ErrorCode);
        Assert.Equal("Item list not found", notFound.Message);

        var forbidden = await Assert.ThrowsAsync<AppException>(() => service.RunAsync(new ForbiddenException("no access"), default));
        Assert.Equal(AppErrorCode.Forbidden, forbidden.ErrorCode);

        var original = new AppException(AppErrorCode.Validation, "bad");
        Assert.Same(original, await Assert.ThrowsAsync<AppException>(() => service.RunAsync(original, default)));

        var other = await Assert.ThrowsAsync<AppException>(() => service.RunAsync(new InvalidOperationException("boom"), default));
        Assert.Equal(AppErrorCode.CommonError, other.ErrorCode);
        // The message is built from the method's Description text, "Sample operation", with
        // "failed with an error" appended.
        Assert.Equal("Sample operation failed with an error", other.Message);
    }

    [Fact]
    public async Task Cancellation_passes_only_for_the_callers_token()
    {
        var service = CreateProxiedService();
        using var cts = new CancellationTokenSource();
        cts.Cancel();

        await Assert.ThrowsAsync<OperationCanceledException>(() => service.RunAsync(new OperationCanceledException(cts.Token), cts.Token));

        // The exception carries a cancelled token, but the caller passed CancellationToken.None.
        // Because it is not the caller's own cancellation, it is reported as a CommonError.
        var foreign = await Assert.ThrowsAsync<AppException>(() => service.RunAsync(new OperationCanceledException(cts.Token), CancellationToken.None));
        Assert.Equal(AppErrorCode.CommonError, foreign.ErrorCode);
    }
}
