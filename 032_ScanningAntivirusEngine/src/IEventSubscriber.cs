/*
 * Registers per-task callbacks under integer ids that Unsubscribe later releases.
 */
using System;

namespace Scanning.Antivirus.Engine
{
	internal interface IEventSubscriber
	{
		int Subscribe(Action<ScanTaskCallbackEventArgs> function);
		void Unsubscribe(int id);
	}
}
