/*
 * Raises MaxItemsInObjectGraph to int.MaxValue on each operation of a WCF contract that carries a
 * DataContractSerializerOperationBehavior, skipping operations without one. WcfServiceWrapperBase
 * applies it to each factory's contract before opening.
 */
using System.Linq;
using Enterprise.Common.Collections;
using System.ServiceModel.Description;

namespace Enterprise.Common.Services.Wcf
{
    internal static class ContractDescriptionConfigurator
    {
        public static void SetMaxItemsInObjectGraphToMaxValue(this ContractDescription contractDescription)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { contractDescription });

            contractDescription
                .Operations
                .Select(operation => operation.Behaviors.Find<DataContractSerializerOperationBehavior>())
                .Where(behavior => !ReferenceEquals(behavior, null))
                .ForEach(
                    behavior => behavior.MaxItemsInObjectGraph = int.MaxValue);
        }
    }
}
