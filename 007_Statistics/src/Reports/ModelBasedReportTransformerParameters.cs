/*
 * Bundles the XML serializer provider, the resource provider and the model base parameters that
 * model-based transformers need. All three are null-checked together and cannot be changed after
 * construction.
 */
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.XmlSerialization;
using Statistics.Reports.Model;

namespace Statistics.Reports
{
	public class ModelBasedReportTransformerParameters
	{
		public ModelBasedReportTransformerParameters(IXmlSerializerProvider xmlSerializerProvider, IResourceProvider resourceProvider, StatisticsReportModelBaseParameters statisticsReportModelBaseParameters)
		{
			AdvancedGuard.CheckValuesNotNull(new { xmlSerializerProvider, resourceProvider, statisticsReportModelBaseParameters });

			XmlSerializerProvider = xmlSerializerProvider;
			ResourceProvider = resourceProvider;
			StatisticsReportModelBaseParameters = statisticsReportModelBaseParameters;
		}

		public IXmlSerializerProvider XmlSerializerProvider
		{
			get;
			private set;
		}

		public IResourceProvider ResourceProvider
		{
			get;
			private set;
		}

		/// <summary>
		/// Both shown transformers pass this object to every report model they create.
		/// </summary>
		public StatisticsReportModelBaseParameters StatisticsReportModelBaseParameters
		{
			get;
			private set;
		}
	}
}
