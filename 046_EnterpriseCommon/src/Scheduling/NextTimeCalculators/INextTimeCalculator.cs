/*
 * Computes the next scheduled time from a given lower-bound DateTime.
 */
using System;

namespace Enterprise.Common.Scheduling.NextTimeCalculators
{
    public interface INextTimeCalculator
    {
        DateTime GetNextTime(DateTime lowerBound);
    }
}
