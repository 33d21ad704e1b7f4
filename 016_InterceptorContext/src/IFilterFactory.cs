/*
 * Contract for creating a filter of type T from constructor arguments.
 */
using System;

namespace InterceptorContext
{
	public interface IFilterFactory : IDisposable
	{
		T CreateFilter<T>(params object[] constructorArguments);
	}
}
