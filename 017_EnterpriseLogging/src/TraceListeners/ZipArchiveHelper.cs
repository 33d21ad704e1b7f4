/*
 * Compresses one file into a new zip archive by driving internal zip classes of WindowsBase
 * through reflection. Compress guards both names, opens the archive through the nested ZipArchive
 * wrapper, then copies the input file in 4 KB chunks into the stream of a single deflated entry.
 * The wrapper reaches the internal type through the assembly holding Point, calls its static
 * factory, then calls AddFile and GetStream on the returned objects. Missing types or methods
 * surface as ApplicationException, and exceptions thrown inside reflected calls are rethrown
 * unwrapped.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using Enterprise.Common;

namespace Enterprise.Logging.TraceListeners {
    // Do not remove the following comments!
    //  This part of code uses undocumented private classes from WindowsBase assembly
    public static class ZipArchiveHelper {
        private const string CreateMethodName = "OpenOnFile";
        private const string ZipArchiveTypeName = "MS.Internal.IO.Zip.ZipArchive";
        private const string AddFileMethodName = "AddFile";
        private const bool Streaming = false;
        /// <summary>
        /// Access requested from GetStream on the new entry; read-write, while the entry itself is
        /// opened with FileMode.Open.
        /// </summary>
        private const FileAccess Access = FileAccess.ReadWrite;
        private const string GetStreamMethodName = "GetStream";

        // ReSharper disable InconsistentNaming
        private const int BufferSize = 4 * 1024;
        // ReSharper restore InconsistentNaming

        private const BindingFlags NonPublicInstanceBindingFlags = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Both names must be non-empty. The archive is created before the input is opened, so a
        /// missing input file fails after the output file has already been created with
        /// FileMode.Create.
        /// </summary>
        public static void Compress(string inputFileName, string outputFileName, DeflateOption deflateOption) {
            Guard.CheckNotEmpty(inputFileName, "inputFileName");
            Guard.CheckNotEmpty(outputFileName, "outputFileName");

            using (var zipArchive = new ZipArchive(outputFileName, deflateOption)) {
                using (var fileStream = new FileStream(inputFileName, FileMode.Open, FileAccess.Read)) {
                    // The entry is named after the input file only, so a path such as
                    // C:\logs\app.log is stored as app.log.
                    CopyStream(fileStream, zipArchive.AddFile(inputFileName));
                }
            }
        }

        /// <summary>
        /// Reads until Read returns zero; a 10,000-byte source is written as 4,096, 4,096 and 1,808
        /// bytes, and an empty source writes nothing.
        /// </summary>
        private static void CopyStream(Stream source, Stream target) {
            var buffer = new byte[BufferSize];

            int size;
            while ((size = source.Read(buffer, 0, BufferSize)) > 0) {
                target.Write(buffer, 0, size);
            }
        }

        /// <summary>
        /// Passed to AddFile as the compression method; 8 is the deflate method number of the zip
        /// format.
        /// </summary>
        private enum CompressionMethod : ushort {
            Deflated = 0x0008
        }

        /// <summary>
        /// Owns the reflected archive instance, held only as IDisposable; every other call on it
        /// goes through reflection.
        /// </summary>
        private sealed class ZipArchive : IDisposable {
            private readonly DeflateOption _deflateOption;
            private readonly IDisposable _zipArchive;

            /// <summary>
            /// Opens the archive at once, so a missing type or factory method throws here, before
            /// any entry is added.
            /// </summary>
            public ZipArchive(string outputFileName, DeflateOption deflateOption) {
                _deflateOption = deflateOption;
                _zipArchive = CreateZipArchive(outputFileName);
            }

            public Stream AddFile(string inputFileName) {
                MethodInfo addFileInfo = _zipArchive.GetType().GetMethod(AddFileMethodName, NonPublicInstanceBindingFlags);
                Guard.CheckTrue(addFileInfo != null, () => CreateNotFoundMethodException(AddFileMethodName));

                // Arguments follow the internal AddFile order: entry name, compression method,
                // deflate option.
                object zipFileInfo = Invoke(_zipArchive, addFileInfo, new object[] { Path.GetFileName(inputFileName), CompressionMethod.Deflated, _deflateOption });

                MethodInfo getStreamMethodInfo = zipFileInfo.GetType().GetMethod(GetStreamMethodName, NonPublicInstanceBindingFlags);
                Guard.CheckTrue(getStreamMethodInfo != null, () => CreateNotFoundMethodException(GetStreamMethodName));

                // The entry's stream is handed back to Compress, which writes the file content
                // into it.
                return (Stream)Invoke(zipFileInfo, getStreamMethodInfo, new object[] { FileMode.Open, Access });
            }

            public void Dispose() {
                _zipArchive.Dispose();
            }

            /// <summary>
            /// Reflection wraps exceptions from the called method in TargetInvocationException;
            /// this rethrows the inner one so callers see the original exception type, falling back
            /// to the wrapper when there is no inner exception.
            /// </summary>
            private static object Invoke(object obj, MethodInfo methodInfo, object[] parameters) {
                try {
                    return methodInfo.Invoke(obj, parameters);
                } catch (TargetInvocationException e) {
                    if (e.InnerException != null) {
                        throw e.InnerException;
                    }

                    throw;
                }
            }

            // ReSharper disable UnusedParameter.Local
            private static Exception CreateNotFoundMethodException(string methodName) {
                // Builds the ApplicationException used when a reflected method lookup returns
                // null; Guard.CheckTrue receives it through a lambda.
                return new ApplicationException(string.Format("Method '{0}' not found", methodName));
            }

            /// <summary>
            /// Point is used only to reach the WindowsBase assembly that holds the internal zip
            /// type.
            /// </summary>
            private static Type GetTypeFromWindowsBase() {
                return typeof(Point);
            }

            /// <summary>
            /// Throws ApplicationException when that assembly has no type of the given name.
            /// </summary>
            private static Type GetZipArchiveType() {
                var type = GetTypeFromWindowsBase().Assembly.GetType(ZipArchiveTypeName);
                Guard.CheckTrue(type != null, () => new ApplicationException(string.Format("Type '{0}' not found", ZipArchiveTypeName)));
                
                return type;
            }

            /// <summary>
            /// Calls the non-public static OpenOnFile with FileMode.Create, read-write access, no
            /// sharing and Streaming set to false, and returns the result as IDisposable so the
            /// wrapper can close it.
            /// </summary>
            private static IDisposable CreateZipArchive(string zipFileName) {
                MethodInfo methodInfo = GetZipArchiveType().GetMethod(CreateMethodName, BindingFlags.NonPublic | BindingFlags.Static);
                Guard.CheckTrue(methodInfo != null, () => CreateNotFoundMethodException(CreateMethodName));
                
                object obj = Invoke(null, methodInfo, new object[] { zipFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None, Streaming });
                // A null result becomes an ApplicationException here rather than leaving the
                // wrapper with a null archive.
                Guard.CheckTrue(obj != null, () => new ApplicationException(string.Format("Instance of '{0}' is not created", ZipArchiveTypeName)));
                
                return (IDisposable)obj;
            }
        }
	}
}
