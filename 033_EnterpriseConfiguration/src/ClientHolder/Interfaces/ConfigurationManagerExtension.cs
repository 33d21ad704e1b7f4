using Enterprise.Common;

namespace Enterprise.Configuration.ClientHolder.Interfaces
{
    /// <summary>
    /// Extensions for the <see cref="IConfigurationManager"/> interface.
    /// </summary>
    public static class ConfigurationManagerExtension
    {
        /// <summary>
        /// Loads a subset. If the subset has never been saved before, it reverts to the default values for the subset.
        /// </summary>
        /// <param name="configurationManager">Configuration.</param>
        /// <typeparam name="T">Interface type of the subset to load.</typeparam>
        /// <returns>Subset object instance.</returns>
        public static T Load<T>(this IConfigurationManager configurationManager)
        {
            AdvancedGuard.CheckValuesNotNull(new { configurationManager });

            // The cast throws InvalidCastException if the manager returns an object not
            // implementing T, and yields null only when T is a reference type.
            return (T)configurationManager.Load(typeof(T));
        }
    }
}
