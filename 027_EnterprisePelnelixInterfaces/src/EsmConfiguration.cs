/*
 * Holds the required, non-empty module path plus optional product, bases and cache folders that
 * callers may set after construction.
 */
namespace Enterprise.Pelnelix.Interfaces
{
    public class EsmConfiguration
    {
        public EsmConfiguration(string esmModulePath)
        {
            EsmModulePath = Guard.GetNotEmpty(esmModulePath, "esmModulePath");
        }

        public string EsmModulePath { get; private set; }

        public string ProductFolder { get; set; }

        public string BasesFolder { get; set; }

        public string CacheFolder { get; set; }
    }
}
