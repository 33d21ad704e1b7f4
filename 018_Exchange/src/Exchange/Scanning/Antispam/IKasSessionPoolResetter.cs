using System.ServiceModel;

namespace Exchange.Scanning.Antispam
{
    /// <summary>
    /// Provides a method to reset the pool of antispam engine sessions.
    /// </summary>
    [ServiceContract]
    public interface IKasSessionPoolResetter
    {
        /// <summary>
        /// Resets the session pool.
        /// </summary>
        [OperationContract]
        void ResetSessionPool();
    }
}
