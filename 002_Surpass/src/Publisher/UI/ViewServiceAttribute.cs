/*
 * Attribute that ties a class to ViewServiceInterceptor through the base InterceptorAttribute.
 */
using Surpass.Interceptors;

namespace Surpass.Publisher.UI;

public class ViewServiceAttribute : InterceptorAttribute
{
	public ViewServiceAttribute() : base(typeof(ViewServiceInterceptor))
	{
	}
}
