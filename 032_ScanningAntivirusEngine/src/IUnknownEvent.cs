/*
 * Reports callback events no handler claimed, passing their integer event code.
 */
using System;
using Enterprise.Common;

namespace Scanning.Antivirus.Engine
{
	public interface IUnknownEvent
	{
		event EventHandler<DataEventArgs<int>> UnknownEventOccured;
	}
}
