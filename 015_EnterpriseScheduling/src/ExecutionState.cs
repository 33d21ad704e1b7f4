/*
 * The states of a task's execution, exposed to COM.
 */
using System.Runtime.InteropServices;

namespace Enterprise.Scheduling
{
	[ComVisible(true)]
	public enum ExecutionState
	{
		Stopped,
		Pending,
		Running,
		Aborting
	}
}
