/*
 * Defines a WCF service contract with one operation, Terminate, which takes and returns nothing.
 */
using System.ServiceModel;

namespace Enterprise.Common.ServiceInfrastructure
{
    [ServiceContract]
    public interface IProcessTerminator
    {
        [OperationContract]
        void Terminate();
    }
}
