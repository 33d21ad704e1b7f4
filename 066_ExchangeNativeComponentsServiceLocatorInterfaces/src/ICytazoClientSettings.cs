namespace Exchange.NativeComponents.ServiceLocator.Interfaces
{
    /// <summary>
    /// The settings of the reputation-service client the locator starts: timeouts, batch sizes,
    /// the product hotfix and the ping periods.
    /// </summary>
    public interface ICytazoClientSettings
    {
        uint SendTimeOut { get; }
        uint WaitTimeOut { get; }
        uint MaxBatchSize { get; }
        uint MaxBatchSizeUdp { get; }
        string ProductHotfix { get; }
        uint PrePingUdpConnectTimeoutMs { get; }
        uint PrePingTcpConnectTimeoutMs { get; }
        uint PrePingTimeoutMs { get; }
        uint StartPingDelaySec { get; }
        uint MaxFailedPingRetryPeriodSec { get; }
        uint SuccessPingRetryPeriodSec { get; }
    }
}
