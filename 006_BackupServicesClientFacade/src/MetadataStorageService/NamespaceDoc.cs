namespace BackupServices.ClientFacade.MetadataStorageService
{
    /// <summary>
    /// The metadata storage service's namespace, which callers import; its contracts live in BackupServices.ClientFacade.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
