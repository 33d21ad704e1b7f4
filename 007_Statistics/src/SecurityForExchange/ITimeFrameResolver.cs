/*
 * Resolves a TimeFrame from a reference time, direction, report detalization and frame length for
 * statistics reporting.
 */
namespace Statistics.SecurityForExchange {
	using System;
	using Configuration.SecurityForExchange.Statistics;
	using Enterprise.Statistics;

	public interface ITimeFrameResolver {
		TimeFrame Resolve(DateTime referencePoint, TimeFrameResolutionDirection direction, ReportDetalization detalization, ReportTimeFrameLength timeFrameLength);
	}
}
