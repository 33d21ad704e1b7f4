/*
 * Exposes a single Stop operation with no arguments and no result.
 */
using System.ServiceModel;

namespace Enterprise.Common.Services
{
    public interface IStoppable
    {
        void Stop();
    }
}
