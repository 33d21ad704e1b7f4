/*
 * Creates an optional container from an assembly-qualified type name, or only logs at Debug and
 * returns when the type cannot be resolved.
 */
using System;

namespace Renvilia.Containers
{
    internal static class OptionalContainerLoader
    {
        public static void Load(string optionalContainerTypeName, Enterprise.Common.Logging.IComponentLogger logger,
            params object[] containerConstructorArguments)
        {
            Type optionalContainerType = Type.GetType(optionalContainerTypeName);
            if (optionalContainerType == null)
            {
                logger.Write (Enterprise.Common.Logging.EventSeverity.Debug,
                              string.Format ("Optional container {0} not found.", optionalContainerTypeName));
                return;
            }
            // The created instance is discarded, so its constructor must do all its own
            // registration; arguments matching no constructor throw MissingMethodException.
            Activator.CreateInstance(optionalContainerType, containerConstructorArguments);
        }
    }
}
