/*
 * A read-only snapshot of a task's id, its execution state and an XML string of further
 * information. It serializes as a data contract and is exposed to COM, with its strings marshalled
 * as BSTR.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Enterprise.Scheduling.Remote
{
	[Serializable]
	[DataContract]
	[ComVisible(true)]
	public struct TaskState
	{
		[DataMember, MarshalAs(UnmanagedType.BStr)]
		private string _taskId;

		[DataMember]
		private ExecutionState _state;

		[DataMember, MarshalAs(UnmanagedType.BStr)]
		private string _specificInformationXml;

		public TaskState(string taskId, ExecutionState state, string specificExecutionInformationXml)
		{
			_taskId = taskId;
			_state = state;
			_specificInformationXml = specificExecutionInformationXml;
		}

		public string TaskId
		{
			get { return _taskId; }
		}

		public ExecutionState ExecutionState
		{
			get { return _state; }
		}

		public string SpecificExecutionInformationXml
		{
			get { return _specificInformationXml; }
		}

		/// <summary>
		/// Uses the current culture, for example "taskId=X, state=Running, info=..."; a default
		/// value has null strings, which print as empty, and the state Stopped.
		/// </summary>
		public override string ToString()
		{
			return String.Format(CultureInfo.CurrentCulture, "taskId={0}, state={1}, info={2}", TaskId, ExecutionState, SpecificExecutionInformationXml);
		}
	}
}
