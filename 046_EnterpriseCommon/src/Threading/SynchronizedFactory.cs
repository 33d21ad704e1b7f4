/*
 * GetObject runs the subclass's CreateObject inside the guard via InvokeWith, so creations are
 * serialized only as far as the guard actually locks. Calling CreateObject directly bypasses the
 * guard.
 */
namespace Enterprise.Common.Threading
{
	public abstract class SynchronizedFactory<T> : IObjectProvider<T>
	{
		private readonly IGuard _guard;

		protected SynchronizedFactory(IGuard guard)
		{
			AdvancedGuard.CheckValuesNotNull(new {guard});
			_guard = guard;
		}

		#region Implementation of IObjectProvider<T>

		public T GetObject()
		{
			return _guard.InvokeWith(() => CreateObject());
		}

		#endregion

		public abstract T CreateObject();
	}
}
