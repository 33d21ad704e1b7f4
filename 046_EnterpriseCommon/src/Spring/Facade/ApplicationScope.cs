/*
 * Holds an application scope's name-to-value parameters. The non-null dictionary is stored by
 * reference, so later changes to it show through Parameters.
 */
using System.Collections.Generic;

namespace Enterprise.Common.Spring.Facade
{
    internal sealed class ApplicationScope
    {
        public ApplicationScope(IDictionary<string, string> parameters)
        {
            AdvancedGuard.CheckValuesNotNull(parameters);
            Parameters = parameters;
        }

        public IDictionary<string, string> Parameters { get; private set; }
    }
}
