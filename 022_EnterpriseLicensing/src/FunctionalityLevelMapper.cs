/*
 * Translates the native engine's functionality level into the application's FunctionalityLevel
 * through a fixed four-entry table. Any other value throws ArgumentException naming it, in an
 * invariant-culture message.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Enterprise.Common.Licensing;
using Licensing2.Interop;

namespace Enterprise.Licensing
{
    public static class FunctionalityLevelMapper
    {
        /// <summary>
        /// Two pairs change names: LicenseAbsent becomes MissingLicense and Inoperable becomes
        /// Failure. The other two keep their names.
        /// </summary>
        static readonly IDictionary<LicensingFunctionalityLevel, FunctionalityLevel> Data = new Dictionary<LicensingFunctionalityLevel, FunctionalityLevel>
        {
            { LicensingFunctionalityLevel.LicenseAbsent, FunctionalityLevel.MissingLicense },
            { LicensingFunctionalityLevel.BaseFunctionalityAllowed, FunctionalityLevel.BaseFunctionalityAllowed },
            { LicensingFunctionalityLevel.Inoperable, FunctionalityLevel.Failure },
            { LicensingFunctionalityLevel.FullFunctionalityAllowed, FunctionalityLevel.FullFunctionalityAllowed },
        };

        public static FunctionalityLevel Map(LicensingFunctionalityLevel source)
        {
            if (!Data.ContainsKey(source))
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Can't find mapping for value {0}", source));

            return Data[source];
        }
    }
}
