namespace Enterprise.Common.Services.ServiceProcessManagement
{
    /// <summary>
    /// Keeps the process that hosts a service alive for the providers handed out from it.
    /// </summary>
    public interface IProcessServiceInstanceController
    {
    }
}
