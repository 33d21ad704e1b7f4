/*
 * Routes native scan callbacks to per-task handlers: Subscribe hands out an increasing id, Notify
 * finds the handler by the callback's Context read as an int, and a callback matching no
 * registered id raises UnknownEventOccured with its event code.
 */
using System;
using System.Collections.Generic;
using Enterprise.Common;

namespace Scanning.Antivirus.Engine
{
	internal class TaskEventManager : IEventSubscriber, IUnknownEvent
	{
		private readonly object _locker = new object();
		private int _identityCounter;
		private readonly Dictionary<int, Action<ScanTaskCallbackEventArgs>> _taskMap = new Dictionary<int, Action<ScanTaskCallbackEventArgs>>();

		public void Notify(object sender, ScanTaskCallbackEventArgs e)
		{
			lock (_locker)
			{
				// The handler runs while the lock is held, so Subscribe and Unsubscribe wait until
				// it returns.
				if (_taskMap.ContainsKey(e.Context.ToInt32()))
				{
					_taskMap[e.Context.ToInt32()](e);
					return;
				}
			}
			UnknownEventOccured(sender, new DataEventArgs<int>((int)e.EventCode));
		}
		public event EventHandler<DataEventArgs<int>> UnknownEventOccured = (x, y) => {};

		public int Subscribe(Action<ScanTaskCallbackEventArgs> function)
		{
			int taskId;
			lock (_locker)
			{
				int id = _identityCounter++;
				_taskMap.Add(id, function);
				taskId = id;
			}
			return taskId;
		}

		public void Unsubscribe(int id)
		{
			lock (_locker)
			{
				_taskMap.Remove(id);
			}
		}
	}
}
