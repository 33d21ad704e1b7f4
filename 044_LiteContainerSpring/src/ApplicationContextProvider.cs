/*
 * Stores the Spring application context received through IApplicationContextAware and exposes it
 * read-only through IApplicationContextProvider.
 */
using Spring.Context;

namespace LiteContainer.Spring
{
    public class ApplicationContextProvider : IApplicationContextProvider, IApplicationContextAware
    {
        public IApplicationContext ApplicationContext { get; private set; }

        /// <summary>
        /// The explicit implementation means the setter can only be reached through an
        /// IApplicationContextAware reference.
        /// </summary>
        IApplicationContext IApplicationContextAware.ApplicationContext
        {
            set
            {
                ApplicationContext = value;
            }
        }
    }
}
