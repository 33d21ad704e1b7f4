/*
 * Runs a caller's function while a guard or guarded resource is held. Each overload calls Aquire
 * and passes the session's resource to the function when there is one. The session is disposed
 * through using, so it is released even when the function throws. Arguments are checked for null
 * before anything is acquired.
 */
using System;

namespace Enterprise.Common.Threading
{
	public static class GuardedResourceUtility
	{
		public static TResult InvokeWith<TResource, TResult>(this IGuardedResource<TResource> resource,
		                                                     Func<TResource, TResult> function)
		{
			AdvancedGuard.CheckValuesNotNull(new {resource, function});


			using (var resourceSession = resource.Aquire())
				return function(resourceSession.Resource);
		}

		public static void InvokeWith<TResource>(this IGuardedResource<TResource> resource, Action<TResource> function)
		{
			AdvancedGuard.CheckValuesNotNull(new {resource, function});


			using (var resourceSession = resource.Aquire())
				function(resourceSession.Resource);
		}

		public static void InvokeWith(this IGuard resource, Action function)
		{
			AdvancedGuard.CheckValuesNotNull(new {resource, function});


			using (resource.Aquire())
				function();
		}

		public static T InvokeWith<T>(this IGuard resource, Func<T> function)
		{
			AdvancedGuard.CheckValuesNotNull(new {resource, function});


			// The value is computed inside the using block and is returned only after the session
			// has been disposed.
			using (resource.Aquire())
				return function();
		}
	}
}
