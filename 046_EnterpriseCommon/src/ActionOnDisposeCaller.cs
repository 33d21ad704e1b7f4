using System;

namespace Enterprise.Common
{
	/// <summary>
	/// Runs an action when disposed, e.g. releasing a lock taken by the code that returns it; a
	/// second Dispose does nothing.
	/// </summary>
	public sealed class ActionOnDisposeCaller : IDisposable
	{
		private Action _action;

		public ActionOnDisposeCaller(Action action)
		{
			_action = Guard.GetNotNull(action, "action");
		}

		public void Dispose()
		{
			var action = _action;
			_action = null;
			if (action != null)
			{
				action();
			}
		}
	}
}
