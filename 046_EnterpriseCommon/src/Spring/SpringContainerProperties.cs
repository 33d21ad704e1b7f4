namespace Enterprise.Common.Spring
{
    using System.IO;
    using Enterprise.Common.Helpers;

    /// <summary>
    /// Contains Spring containers specific properties.
    /// </summary>
    public static class SpringContainerProperties
    {
        /// <summary>
        /// Contains the Spring configuration files directory name.
        /// </summary>
        public const string ContainerDirectoryName = "Ioc.Config";

        /// <summary>
        /// Gets the Spring configuration files full path containing directory.
        /// </summary>
        public static string ContainerDirectoryFullPath
        {
            get
            {
                // The directory is resolved relative to the executing assembly's folder, not the
                // process working directory. For example, an assembly in C:\app gives
                // C:\app\Ioc.Config.
                return Path.Combine(PathHelper.GetExecutingAssemblyDirectoryName(), ContainerDirectoryName);
            }
        }
    }
}
