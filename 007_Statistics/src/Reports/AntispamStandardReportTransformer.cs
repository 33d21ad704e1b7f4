/*
 * Turns serialized scan-result statistics into an AntispamStandardReport model, using the
 * ModelBasedReportTransformer base and an XSL transformation. The file-name constructor loads the
 * transformation with XDocumentTransformer and then delegates to the constructor that takes a
 * compiled transform.
 */
using System.Xml.Xsl;

using Enterprise.Common;
using Enterprise.Common.XmlSerialization;
using Enterprise.Common.Localizing;
using Statistics.Reports.Model;

namespace Statistics.Reports
{
	public class AntispamStandardReportTransformer : ModelBasedReportTransformer<AntispamStandardReport, AntispamStatisticsVerdict>
	{
		public AntispamStandardReportTransformer(string fileName, ModelBasedReportTransformerParameters modelBasedReportTransformerParameters)
			: this(XDocumentTransformer.LoadTransformationFromFile(fileName), modelBasedReportTransformerParameters)
		{
		}

		public AntispamStandardReportTransformer(XslCompiledTransform transformation, ModelBasedReportTransformerParameters modelBasedReportTransformerParameters)
			: base(transformation, modelBasedReportTransformerParameters)
		{
		}

		#region Private methods

		/// <summary>
		/// Builds the model from the statistics data and the model base parameters carried by this
		/// transformer's parameters.
		/// </summary>
		protected override AntispamStandardReport CreateReportModel(ScanResultReportStatisticsData serializedStatisticsData)
		{
			var result = new AntispamStandardReport(serializedStatisticsData, ModelBasedReportTransformerParameters.StatisticsReportModelBaseParameters);
			return result;
		}

		#endregion
	}
}
