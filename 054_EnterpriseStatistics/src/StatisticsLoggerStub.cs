/*
 * An ILogger whose one method ignores its arguments and never calls getSql.
 */
using System;
using Statistics.Dal;

namespace Enterprise.Statistics
{
	public class StatisticsLoggerStub : ILogger
	{
	    public void LogSelectRequestSql(string component, string request, Func<string> getSql)
	    {
	    }
	}
}
