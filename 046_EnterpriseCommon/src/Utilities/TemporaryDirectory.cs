using System;
using System.IO;

namespace Enterprise.Common.Utilities
{
    /// <summary>
    /// A new empty directory under the user's temporary folder, removed with its content on Dispose.
    /// </summary>
    public sealed class TemporaryDirectory : ITemporaryDirectory
    {
        public TemporaryDirectory()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
        }

        public string Path { get; private set; }

        public void Dispose()
        {
            if (Directory.Exists(Path))
            {
                Directory.Delete(Path, true);
            }
        }
    }
}
