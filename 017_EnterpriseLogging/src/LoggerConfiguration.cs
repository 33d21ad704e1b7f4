/*
 * Mutable settings for a file logger: file naming and matching patterns, extension, directory,
 * autoflush, file count limit, archiving and default category.
 */
namespace Enterprise.Logging
{
    public class LoggerConfiguration
    {
        public string NamingPattern { get; set; }
        public string MatchPattern { get; set; }
        public string LogExtension { get; set; }
        public string LogPath { get; set; }
        public bool Autoflush { get; set; }
        public int FileCountLimit { get; set; }
        public bool ArchiveEnabled { get; set; }
        public string DefaultCategory { get; set; }
    }
}
