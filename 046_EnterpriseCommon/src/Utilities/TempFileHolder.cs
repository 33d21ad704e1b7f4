using System;
using System.IO;

namespace Enterprise.Common.Utilities
{
    /// <summary>
    /// Holds a new empty temporary file and deletes it on Dispose (if it is still there).
    /// </summary>
    public sealed class TempFileHolder : IDisposable
    {
        public TempFileHolder()
        {
            Filename = Path.GetTempFileName();
        }

        public string Filename { get; private set; }

        public Stream OpenStream()
        {
            return new FileStream(Filename, FileMode.Create, FileAccess.ReadWrite);
        }

        public void Dispose()
        {
            File.Delete(Filename);
        }
    }
}
