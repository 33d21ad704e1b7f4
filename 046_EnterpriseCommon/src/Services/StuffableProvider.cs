/*
 * Provider backed by a list the caller fills with service objects; GetService returns the first
 * stored object whose runtime type is assignable to the requested type, so list order settles
 * ties.
 */
using System;
using System.Collections;
using System.Linq;

namespace Enterprise.Common.Services
{
    public sealed class StuffableProvider : IProvider
    {
        private readonly ServiceCollection _services = new ServiceCollection();

        public IList Services
        {
            get { return _services; }
        }

        public object GetService(Type serviceType)
        {
            Guard.CheckNotNull(serviceType, "serviceType");

            try
            {
                return _services.First(service => serviceType.IsAssignableFrom(service.GetType()));
            }
            catch (InvalidOperationException exception)
            {
                // Enumerable.First throws on no match; it is rethrown with a clearer message and
                // the original as inner exception.
                throw new InvalidOperationException(
                    "No such service supported",
                    exception);
            }
        }
    }
}
