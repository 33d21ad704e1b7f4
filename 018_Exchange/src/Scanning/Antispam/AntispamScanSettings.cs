/*
 * Data contract carrying the settings for one scan: engine configuration, filter options and
 * timeout. ToString joins the options with "; " and treats a null array as empty, for example
 * {Config: c, FiltrationOptions: {N: 1}; {M: 2}, Timeout: 00:00:05}.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Exchange.Scanning.Antispam.Interfaces;
using Scanning.Antispam.Engine;

namespace Scanning.Antispam
{
    [DataContract]
    public struct AntispamScanSettings
    {
        [DataMember]
        public KasConfiguration KasConfiguration;

        [DataMember]
        public FilterOption[] FiltrationOptions;

        [DataMember]
        public TimeSpan Timeout;

        public override string ToString()
        {
            return
                string.Format(
                    "{{Config: {0}, FiltrationOptions: {1}, Timeout: {2}}}",
                    KasConfiguration,
                    string.Join("; ",
                                new List<FilterOption>(FiltrationOptions ?? new FilterOption[0]).ConvertAll(
                                    fo => fo.ToString()).ToArray()), Timeout);
        }
    }
}
