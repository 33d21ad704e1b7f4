/*
 * Prepares the directories and seed files the antispam engine needs before it starts: it creates
 * the bases and profile directories, then writes three embedded resource files into the bases
 * directory.
 */
using System.IO;
using Exchange.Scanning.Antispam.Properties;

namespace Exchange.Scanning.Antispam
{
    public class AntispamEngineStartPreconditionController
    {
        public AntispamEngineStartPreconditionController(string basesDirectory, string profileDirectory)
        {
            Directory.CreateDirectory(basesDirectory);
            Directory.CreateDirectory(profileDirectory);
            EnsureDatabaseFileExists(basesDirectory, "ksncliwin32keys.dat", AntispamResources.ksncliwin32keys);
            EnsureDatabaseFileExists(basesDirectory, "cytazo_helper.xms", AntispamResources.cytazo_helper);
            EnsureDatabaseFileExists(basesDirectory, "cytazo_client.xms", AntispamResources.cytazo_client);
        }

        /// <summary>
        /// A file that already exists is left as it is, so the embedded copy never overwrites a
        /// file on disk.
        /// </summary>
        private static void EnsureDatabaseFileExists(string basesDirectory, string fileName, byte[] fileContent)
        {
            string filePath = Path.Combine(basesDirectory, fileName);
            if (File.Exists(filePath))
            {
                return;
            }

            File.WriteAllBytes(filePath, fileContent);
        }
    }
}
