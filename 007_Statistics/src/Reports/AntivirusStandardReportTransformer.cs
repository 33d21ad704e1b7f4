/*
 * Specializes the model-based report transformer for antivirus scan statistics. The base class
 * holds the XSL transformation and the parameters, and this class supplies the report model: an
 * AntivirusStandardReport built from the statistics data, the base model parameters and an element
 * source kept for that purpose.
 */
using System.Xml.Xsl;

using Statistics.Reports.Model;

using BusinessRules.Antivirus;

namespace Statistics.Reports
{
    public class AntivirusStandardReportTransformer : ModelBasedReportTransformer<AntivirusStandardReport, AntivirusStatisticsVerdict>
    {
        private readonly AntivirusStatisticsElementSource _source;
        /// <summary>
        /// Loads the XSL transformation from the file and then hands over to the other constructor.
        /// </summary>
        public AntivirusStandardReportTransformer(string fileName, ModelBasedReportTransformerParameters modelBasedReportTransformerParameters, AntivirusStatisticsElementSource source)
            : this(XDocumentTransformer.LoadTransformationFromFile(fileName), modelBasedReportTransformerParameters, source)
        {
        }

        public AntivirusStandardReportTransformer(XslCompiledTransform transformation, ModelBasedReportTransformerParameters modelBasedReportTransformerParameters, AntivirusStatisticsElementSource source)
            : base(transformation, modelBasedReportTransformerParameters)
        {
            _source = source;
        }

        /// <summary>
        /// Receives the scan-result statistics data and combines it with the stored model
        /// parameters and element source to build the model.
        /// </summary>
        protected override AntivirusStandardReport CreateReportModel(ScanResultReportStatisticsData serializedStatisticsData)
        {
            return new AntivirusStandardReport(serializedStatisticsData, this.ModelBasedReportTransformerParameters.StatisticsReportModelBaseParameters, _source);
        }
    }
}
