/*
 * Writes a full-memory minidump of the current process to one fixed path, either at any moment or
 * with a structured exception attached, and logs the outcome through the logger. Both dump methods
 * go through WriteDump, which opens the file and the process handle anew on each call, so nothing
 * is held between dumps and Dispose has nothing to do. Each exception raised in the dump steps is
 * caught and logged as an error, so a caller such as an unhandled-exception handler sees no
 * exception from a failed dump.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Enterprise.Common.Interop.Interfaces;
using Microsoft.Win32.SafeHandles;

namespace Enterprise.Common.Interop.PostMortemDebugging
{
    /// <summary>
    /// Managed replacement for the decompiled Enterprise/CrashDumper.cs, which is left out: its
    /// native dumper (CrashDumperUnmanaged, Module1.abf) is absent. Writes a dump of this process
    /// to the dump path with dbghelp's MiniDumpWriteDump and reports the outcome to the logger;
    /// where dbghelp is missing (not Windows) the failure is what gets logged.
    /// </summary>
    public class CrashDumpCreator : ICrashDumpCreator, IDisposable
    {
        /// <summary>
        /// dbghelp's dump type flag for including all accessible process memory, so a dump file can
        /// grow as large as the process's memory.
        /// </summary>
        private const int MiniDumpWithFullMemory = 0x2;

        private readonly string _dumpPath;
        private readonly IInteropLogger _logger;

        public CrashDumpCreator(string dumpPath, IInteropLogger logger)
        {
            InteropGuard.CheckNotEmpty(dumpPath, nameof(dumpPath));
            InteropGuard.CheckNotNull(logger, nameof(logger));

            _dumpPath = dumpPath;
            _logger = logger;
        }

        public virtual void CreateDumpForStructuredException(IntPtr exceptionPointers)
        {
            WriteDump(exceptionPointers);
        }

        /// <summary>
        /// No exception record: the dump holds the current state of the process.
        /// </summary>
        public virtual void CreateDump()
        {
            WriteDump(IntPtr.Zero);
        }

        public void Dispose()
        {
        }

        private unsafe void WriteDump(IntPtr exceptionPointers)
        {
            try
            {
                // The folder of the dump path is created first; a relative path is resolved
                // against the current directory by GetFullPath.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_dumpPath)));
                // FileMode.Create truncates an earlier dump at the same path, so each call
                // overwrites the previous one.
                using (var process = Process.GetCurrentProcess())
                using (var file = new FileStream(_dumpPath, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    var exceptionInformation = new MinidumpExceptionInformation
                    {
                        ThreadId = exceptionPointers == IntPtr.Zero ? 0 : GetCurrentThreadId(),
                        ExceptionPointers = exceptionPointers
                    };
                    // Without exception pointers a null exception parameter is passed and ThreadId
                    // goes unused; with them, the current thread is recorded as the faulting one.
                    var written = MiniDumpWriteDump(process.Handle, process.Id, file.SafeFileHandle, MiniDumpWithFullMemory,
                        exceptionPointers == IntPtr.Zero ? null : &exceptionInformation, IntPtr.Zero, IntPtr.Zero);
                    if (!written)
                    {
                        // GetLastWin32Error holds the dump failure's code because the import sets
                        // SetLastError.
                        throw new Win32Exception(Marshal.GetLastWin32Error());
                    }
                }
                _logger.Write(EventSeverity.Information, "Crash dump written to " + _dumpPath);
            }
            catch (Exception exception)
            {
                _logger.Write(EventSeverity.Error, "Crash dump not written to " + _dumpPath + ": " + exception.Message);
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        private struct MinidumpExceptionInformation
        {
            public int ThreadId;
            public IntPtr ExceptionPointers;
            public int ClientPointers;
        }

        [DllImport("dbghelp.dll", SetLastError = true)]
        private static extern unsafe bool MiniDumpWriteDump(IntPtr process, int processId, SafeFileHandle file, int dumpType,
            MinidumpExceptionInformation* exceptionParam, IntPtr userStreamParam, IntPtr callbackParam);

        [DllImport("kernel32.dll")]
        private static extern int GetCurrentThreadId();
    }
}
