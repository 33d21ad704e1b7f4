/*
 * Translates the native key type into LicenseKeyType through a seven-entry table and throws
 * ArgumentException for any value outside it. Converters checks the resulting Demo and DemoS types
 * to report a valid licence as a trial.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Enterprise.Common.Licensing;
using Licensing2.Interop;

namespace Enterprise.Licensing
{
    public static class LicenseKeyTypeMapper
    {
        //kTypeRTMActive      = 1;  { 'RTM(лицензионный)'       }
        //kTypeDebugDemo      = 2;  { 'DemoBee'                 }
        //kTypeNoKey          = 3;  { 'базовый'                 }
        //kTypeRTMReserved    = 4;  { 'RTM(лицензионный) резерв'}
        //kTypeSoftKeyReserve = 5;  { 'RTM(Софт) резерв'        }
        //kTypeSoftKeyActive  = 6;  { 'RTM(Софт) относительный' }
        //kTypeDebugDemoS     = 7;  { 'Demo S модуль'           }}

        static readonly IDictionary<LicensingKeyType, LicenseKeyType> Data = new Dictionary<LicensingKeyType, LicenseKeyType>
        {
            { LicensingKeyType.LicensingKeyTypeRTMActive, LicenseKeyType.RtmActive },
            { LicensingKeyType.LicensingKeyTypeRTMReserved, LicenseKeyType.RtmReserved },
            { LicensingKeyType.LicensingKeyTypeNoKey, LicenseKeyType.BaseKey },
            { LicensingKeyType.LicensingKeyTypeSoftKeyActive, LicenseKeyType.SoftKeyActive },
            { LicensingKeyType.LicensingKeyTypeSoftKeyReserve, LicenseKeyType.SoftKeyReserved },
            { LicensingKeyType.LicensingKeyTypeDemo, LicenseKeyType.Demo },
            { LicensingKeyType.LicensingKeyTypeDemoS, LicenseKeyType.DemoS },
        };

        /// <summary>
        /// The ContainsKey check turns a missing entry into an ArgumentException carrying the
        /// value, formatted with the invariant culture, rather than KeyNotFoundException.
        /// LicensingKeyTypeNoKey maps to BaseKey, so a keyless state still yields a type.
        /// </summary>
        public static LicenseKeyType Map(LicensingKeyType source)
        {
            if (!Data.ContainsKey(source))
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Can't find mapping for value {0}", source));

            return Data[source];
        }
    }
}
