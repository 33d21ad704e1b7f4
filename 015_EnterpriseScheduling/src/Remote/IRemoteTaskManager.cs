/*
 * Service and COM contract for running, aborting and querying a task by id; the state comes back
 * as a serializable TaskState.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace Enterprise.Scheduling.Remote
{
	[Guid("A06BE5FF-1D3F-4456-9EF0-ADD6E7072B06")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ServiceContract(Name = "dummyForSpring", ConfigurationName = "dummyForSpring")]
	public interface IRemoteTaskManager
	{
		[OperationContract]
		void RunTask(string taskId);

		[OperationContract]
		void AbortTask(string taskId);

		[OperationContract]
		TaskState GetTaskState(string taskId);
	}
}
