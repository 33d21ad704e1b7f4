/*
 * Base for report transformers that pass the data through a typed model before applying XSLT.
 * Transform deserializes the incoming XML into ScanResultReportStatisticsData and asks the derived
 * class for a model through CreateReportModel. It then serializes that model back to XML, parses
 * the result and hands it to the base stylesheet transform. Construction also checks that
 * TVerdictEnumeration is an enum whose values all have non-empty localized names, so a missing
 * resource fails when the transformer is created.
 */
#region Using Directives

using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Xsl;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Helpers.FlaggedEnum;
using Enterprise.Common.Localizing;
using Enterprise.Common.XmlSerialization;
using Statistics.Reports.Model;

#endregion

namespace Statistics.Reports
{
    public abstract class ModelBasedReportTransformer<TReportModel, TVerdictEnumeration> : XDocumentTransformer
        where TReportModel : class
        where TVerdictEnumeration : struct
    {
        protected ModelBasedReportTransformer(XslCompiledTransform transformation,
                                              ModelBasedReportTransformerParameters modelBasedReportTransformerParameters)
            : base(transformation)
        {
            AdvancedGuard.CheckValuesNotNull(new { modelBasedReportTransformerParameters });

            ModelBasedReportTransformerParameters = modelBasedReportTransformerParameters;
            EnsureTVerdictEnumerationIsIndeedEnumerationTypeAndIsFullyLocalized(modelBasedReportTransformerParameters.ResourceProvider);
        }

        // XDocumentTransformer Member Overrides
        public override string Transform(XDocument serializedStatisticsData, XsltArgumentList arguments)
        {
            var statisticsData = DeserializeStatisticsData(serializedStatisticsData);
            // If the derived class returns a null model, a ContractViolationException is thrown
            // that names the concrete transformer type.
            var reportModel = Guard.GetNotNull(CreateReportModel(statisticsData),
                                               () =>
                                               new ContractViolationException(GetType() +
                                                                              ".CreateReportModel() should return non-null reference."));
            var transformedSource = GetTransformedSource(reportModel);

            // The caller's XsltArgumentList is passed unchanged, and the stylesheet's input is the
            // serialized model rather than the raw statistics.
            return base.Transform(transformedSource, arguments);
        }

        // Template Methods
        protected abstract TReportModel CreateReportModel(ScanResultReportStatisticsData serializedStatisticsData);

        // Utility Methods
        protected XDocument GetTransformedSource(TReportModel model)
        {
            // The model's XML string is parsed into a document for the stylesheet; XDocument.Parse
            // throws if the serializer output is not well-formed XML.
            var serializedReportModel = ModelBasedReportTransformerParameters.XmlSerializerProvider.Serialize(model);
            var source = XDocument.Parse(serializedReportModel);
            return source;
        }

        // Properties
        protected ModelBasedReportTransformerParameters ModelBasedReportTransformerParameters { get; private set; }

        // private methods
        private static void EnsureTVerdictEnumerationIsIndeedEnumerationTypeAndIsFullyLocalized(IResourceProvider resourceProvider)
        {
            var verdictType = typeof (TVerdictEnumeration);
            // The struct constraint admits any value type, so the enum requirement is checked at
            // run time.
            Guard.CheckTrue(verdictType.IsEnum,
                            "ModelBasedReportTransformer<," + verdictType + ">: the second generic parameter should be an enumeration.");

            // Example: if one enum value has a null or empty localized text, the ArgumentException
            // lists that value's name; several names are joined with commas.
            var unlocalizedVerdicts = EnumExtensions.GetValues<TVerdictEnumeration>()
                                                    .Where(
                                                        verdict =>
                                                        string.IsNullOrEmpty(EnumValueLocalizer.GetLocalizedValue(verdict, resourceProvider)));
            Guard.CheckFalse<ArgumentException>(unlocalizedVerdicts.Any(),
                              () => new ArgumentException("verdictCodeToCategoryNameMap does not provide mappings for the following verdicts:"
                                                          + unlocalizedVerdicts.Select(verdict => Enum.GetName(verdictType, verdict)).JoinToString(",")));
        }

        private ScanResultReportStatisticsData DeserializeStatisticsData(XNode serializedStatisticsData)
        {
            // The node is written out as text and then deserialized, because the serializer reads
            // strings.
            var statisticsData =
                ModelBasedReportTransformerParameters.XmlSerializerProvider.Deserialize<ScanResultReportStatisticsData>(
                    serializedStatisticsData.ToString());
            return statisticsData;
        }
    }
}
