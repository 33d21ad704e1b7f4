/*
 * A guard whose lock entry and exit do nothing, so guarded code runs without mutual exclusion.
 */
namespace Enterprise.Common.Threading
{
	public class NotSynchronizingGuard : GuardBase
	{
		#region Overrides of GuardBase

		protected override void EnterLock()
		{
		}

		protected override void ExitLock()
		{
		}

		#endregion
	}
}
