/*
 * Mutable holder for a database name and its path. Neither value is validated.
 */
namespace Statistics.Server
{
    public class DatabaseSettings
    {
        public string DatabaseName { get; set; }
        public string DatabasePath { get; set; }
    }
}
