namespace Surpass.Interceptors;

/// <summary>
/// Marks an implementation whose interface calls go through the given IAsyncInterceptor
/// (see SetupInterceptors).
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
public class InterceptorAttribute : Attribute
{
    public InterceptorAttribute(Type interceptorType)
    {
        InterceptorType = interceptorType;
    }

    public Type InterceptorType { get; }
}
