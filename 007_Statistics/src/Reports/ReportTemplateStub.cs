/*
 * An IReportTemplate placeholder whose Build always throws NotSupportedException, so no report can
 * be produced through it.
 */
using System;

using Configuration.SecurityForExchange.Statistics;

namespace Statistics.Reports
{
	public class ReportTemplateStub : IReportTemplate
	{
		public IReport Build(string name, DateTimeOffset referencePoint,
			TimeFrameResolutionDirection direction, ReportDetalization detalization,
			ReportTimeFrameLength timeFrameLength)
		{
			throw new NotSupportedException();
		}
	}
}
