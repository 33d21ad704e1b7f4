/*
 * Holds one event name, which marks that the service providers pool was reset.
 */
namespace Enterprise.Common.Services.ServiceProcessManagement
{
    public enum SingleProcessServiceInstanceControllerEvents
    {
        ServiceProvidersPoolWasReset
    }
}
