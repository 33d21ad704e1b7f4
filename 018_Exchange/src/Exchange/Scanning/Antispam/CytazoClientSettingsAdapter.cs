/*
 * Presents an ICytazoClientSettingsSubset as ICytazoClientSettings by forwarding each of its
 * eleven read-only properties to the wrapped subset. Nothing is cached: every getter reads the
 * subset when it is called, so callers see whatever the subset returns on that read.
 */
using Enterprise.Common;
using Configuration.SecurityForExchange.Antispam.Engine;
using Exchange.NativeComponents.ServiceLocator.Interfaces;

namespace Exchange.Scanning.Antispam
{
    /// <summary>Адаптер, приводящий <see cref="ICytazoClientSettingsSubset"/> к виду <see cref="ICytazoClientSettings"/></summary>
    public class CytazoClientSettingsAdapter : ICytazoClientSettings
    {
        /// <summary>
        /// Set once in the constructor and never replaced, so every getter forwards to the same
        /// subset instance.
        /// </summary>
        private readonly ICytazoClientSettingsSubset _cytazoClientSettingsSubset;

        public CytazoClientSettingsAdapter(ICytazoClientSettingsSubset cytazoClientSettingsSubset)
        {
            // The subset goes through the null guard before it is stored; the getters themselves
            // do no null checks.
            AdvancedGuard.CheckValuesNotNull(cytazoClientSettingsSubset);
            this._cytazoClientSettingsSubset = cytazoClientSettingsSubset;
        }

        public uint SendTimeOut
        {
            get
            {
                return this._cytazoClientSettingsSubset.SendTimeOut;
            }
        }

        public uint WaitTimeOut
        {
            get
            {
                return this._cytazoClientSettingsSubset.WaitTimeOut;
            }
        }

        public uint MaxBatchSize
        {
            get
            {
                return this._cytazoClientSettingsSubset.MaxBatchSize;
            }
        }

        public uint MaxBatchSizeUdp
        {
            get
            {
                return this._cytazoClientSettingsSubset.MaxBatchSizeUdp;
            }
        }

        /// <summary>
        /// The only string-typed setting; whatever the subset returns, null or empty included,
        /// reaches the caller unchanged.
        /// </summary>
        public string ProductHotfix
        {
            get
            {
                return this._cytazoClientSettingsSubset.ProductHotfix;
            }
        }

        /// <summary>
        /// This timeout and the other pre-ping and ping values below are uint, so a zero from the
        /// subset is passed on as is; no range is enforced here.
        /// </summary>
        public uint PrePingUdpConnectTimeoutMs
        {
            get
            {
                return this._cytazoClientSettingsSubset.PrePingUdpConnectTimeoutMs;
            }
        }

        public uint PrePingTcpConnectTimeoutMs
        {
            get
            {
                return this._cytazoClientSettingsSubset.PrePingTcpConnectTimeoutMs;
            }
        }

        public uint PrePingTimeoutMs
        {
            get
            {
                return this._cytazoClientSettingsSubset.PrePingTimeoutMs;
            }
        }

        public uint StartPingDelaySec
        {
            get
            {
                return this._cytazoClientSettingsSubset.StartPingDelaySec;
            }
        }

        public uint MaxFailedPingRetryPeriodSec
        {
            get
            {
                return this._cytazoClientSettingsSubset.MaxFailedPingRetryPeriodSec;
            }
        }

        public uint SuccessPingRetryPeriodSec
        {
            get
            {
                return this._cytazoClientSettingsSubset.SuccessPingRetryPeriodSec;
            }
        }
    }
}
