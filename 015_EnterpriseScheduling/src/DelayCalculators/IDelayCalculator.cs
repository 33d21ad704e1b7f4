/*
 * Gives the wait until a task's next run from a given time.
 */
using System;

namespace Enterprise.Scheduling.DelayCalculators
{
	public interface IDelayCalculator : IEquatable<IDelayCalculator>
	{
		TimeSpan Calculate(DateTime time);
	}
}
