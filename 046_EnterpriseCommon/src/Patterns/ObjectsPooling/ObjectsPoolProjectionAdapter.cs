/*
 * Presents a pool of TSource as a pool of TDestination. Each loan borrows from the source pool and
 * maps the value through the projection. Disposing the projected holder returns the source loan;
 * the projected value itself is not handed back anywhere.
 */
using System;

namespace Enterprise.Common.Patterns.ObjectsPooling
{
	public class ObjectsPoolProjectionAdapter<TSource, TDestination> : IObjectsPool<TDestination>
	{
		private readonly IObjectsPool<TSource> _sourcePool;
		private readonly Func<TSource, TDestination> _projectSourceToDestination;

		public ObjectsPoolProjectionAdapter (
			IObjectsPool<TSource> sourcePool,
			Func<TSource, TDestination> projectSourceToDestination)
		{
			AdvancedGuard.CheckValuesNotNull (new { sourcePool, projectSourceToDestination });

			_sourcePool = sourcePool;
			_projectSourceToDestination = projectSourceToDestination;
		}

		#region IObjectsPool<TDestination> Members

		public PooledObjectHolder<TDestination> GetObject (TimeSpan timeOut)
		{
			var resultObjectHolder = _sourcePool.GetObject (timeOut);
			TDestination projectedValue;
			try
			{
				projectedValue = _projectSourceToDestination(resultObjectHolder.Value);
			}
			catch
			{
				// If the projection throws, the source loan is returned at once so its slot in the
				// source pool is not held.
				resultObjectHolder.Dispose ();
				throw;
			}
			// The returner ignores the projected value and disposes the captured source holder,
			// which gives the original object back to its pool.
			return new PooledObjectHolder<TDestination> (
				projectedValue,
				_ => resultObjectHolder.Dispose ());
		}

		#endregion
	}
}
