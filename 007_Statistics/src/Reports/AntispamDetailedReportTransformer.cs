/*
 * Turns scan statistics into a detailed antispam report by building an
 * AntispamDetailedReportModel, which the base serializes and runs through the XSLT. The base
 * constructor also requires every AntispamStatisticsVerdict value to be localized.
 */
#region Using Directives

using System.Xml.Xsl;
using Statistics.Reports.Model;

#endregion

namespace Statistics.Reports
{
	public class AntispamDetailedReportTransformer : ModelBasedReportTransformer<AntispamDetailedReportModel, AntispamStatisticsVerdict>
	{
		/// <summary>
		/// Loads and compiles the stylesheet from the file before the base constructor runs.
		/// </summary>
		public AntispamDetailedReportTransformer(string fileName, ModelBasedReportTransformerParameters modelBasedReportTransformerParameters)
			: this(LoadTransformationFromFile(fileName), modelBasedReportTransformerParameters)
		{
		}

		public AntispamDetailedReportTransformer(XslCompiledTransform transformation,
		                                         ModelBasedReportTransformerParameters modelBasedReportTransformerParameters)
			: base(transformation, modelBasedReportTransformerParameters)
		{
		}

		protected override AntispamDetailedReportModel CreateReportModel(ScanResultReportStatisticsData serializedStatisticsData)
		{
			// Only the base report parameters are passed, so the model receives the resource,
			// regional and server-identity providers.
			var reportModel = new AntispamDetailedReportModel(serializedStatisticsData,
                                                              ModelBasedReportTransformerParameters.StatisticsReportModelBaseParameters);
			return reportModel;
		}
	}
}
