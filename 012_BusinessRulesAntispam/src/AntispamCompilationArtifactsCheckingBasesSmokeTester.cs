/*
 * Reports the antispam bases as usable only when a file named db.fs exists in the bases directory,
 * which is fixed at construction after Guard.GetNotEmpty.
 */
namespace BusinessRules.Antispam
{
    using System.IO;
    using Enterprise.Common;

    using Updater.BusinessRules.UpdaterTransactions;

    public class AntispamCompilationArtifactsCheckingBasesSmokeTester : IBasesSmokeTester
    {
        private readonly string _basesDirectory;

        public AntispamCompilationArtifactsCheckingBasesSmokeTester(string basesDirectory)
        {
            _basesDirectory = Guard.GetNotEmpty(basesDirectory, "basesDirectory");
        }

        public bool PerformBasesSmokeTest()
        {
            // Path.Combine joins directory and file name, so File.Exists resolves a relative
            // directory against the process's current directory.
            return File.Exists(Path.Combine(_basesDirectory, "db.fs"));
        }
    }
}
