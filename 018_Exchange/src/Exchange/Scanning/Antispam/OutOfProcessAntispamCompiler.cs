/*
 * Compiles antispam databases by running kas_db_compiler.exe, taken from the executing assembly's
 * directory, as a child process. CompileDataBase makes sure the local profiles directory exists
 * and creates a temporary directory for the run. It builds the command line and registers the
 * started process with the job object registrar. Lines from both output streams go to the
 * compilation logger. A non-zero exit code is logged and thrown as KasException.
 * AntispamDatabaseCompilerSettings must be set before compiling, because building the command line
 * reads it.
 */
using System.Diagnostics;
using System.IO;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Interop.Interfaces.Win32JobObjects;
using Enterprise.Common.Logging;
using Enterprise.Common.Utilities;
using Scanning.Antispam;

namespace Exchange.Scanning.Antispam
{
    public class OutOfProcessAntispamCompiler : IAntispamDataBaseCompiler
    {
        private readonly IComponentLogger<AntispamCompilerEvents> _eventsLogger; 
        private readonly IComponentLogger _compilationLogger;
        private readonly IJobObjectProcessRegistrar _jobObjectProcessRegistrar;
        private readonly string _localProfilesDirectory;
        private readonly string _servicePath;
        private readonly string _pluggingDirectory;

        public OutOfProcessAntispamCompiler(IComponentLogger<AntispamCompilerEvents> eventsLogger, 
            IComponentLogger compilationLogger, IJobObjectProcessRegistrar jobObjectProcessRegistrar, 
            string localProfilesDirectory, string servicePath, string pluggingDirectory)
        {
            AdvancedGuard.CheckValuesNotNull(eventsLogger,
                                             localProfilesDirectory,
                                             servicePath,
                                             pluggingDirectory,
                                             compilationLogger,
                                             jobObjectProcessRegistrar);

            _eventsLogger = eventsLogger;
            _localProfilesDirectory = localProfilesDirectory;
            _jobObjectProcessRegistrar = jobObjectProcessRegistrar;
            _servicePath = servicePath;
            _pluggingDirectory = pluggingDirectory;
            _compilationLogger = compilationLogger;
        }

        // ReSharper disable AssignNullToNotNullAttribute
        public void CompileDataBase(string updateDirectory, string newDataBasePath)
        {
            AdvancedGuard.CheckValuesNotNull(updateDirectory, newDataBasePath);

            // Created on every compile because the compiler receives this directory as an
            // argument.
            Directory.CreateDirectory(_localProfilesDirectory);
            _eventsLogger.Write(AntispamCompilerEvents.CompilationStarted);
            // The temporary directory is disposed when this block ends, which is after the process
            // has exited.
            using (var temp = new TemporaryDirectory())
            {
                string executablePath = Path.Combine(PathHelper.GetExecutingAssemblyDirectoryName(), "kas_db_compiler.exe");
                string commandLine = GetCommandLine(updateDirectory, newDataBasePath, temp);
                // Both streams are redirected so that the handler can log them. The compiler runs
                // with the update directory as its working directory.
                var processStartInfo = new ProcessStartInfo(executablePath, commandLine)
                    {
                        UseShellExecute = false,
                        RedirectStandardError = true,
                        RedirectStandardOutput = true,
                        WorkingDirectory = updateDirectory
                    };
                using (var process = Process.Start(processStartInfo))
                {
                    // Process.Start can return null; this is checked before the process is used.
                    AdvancedGuard.CheckValuesNotNull(process);
                    // Registered immediately after start, before any output is read or waited on.
                    _jobObjectProcessRegistrar.AddProcess(process);

                    process.ErrorDataReceived += DataReceivedEventHandler;
                    // Both streams are read asynchronously, so neither redirected pipe can fill up
                    // and block the child while WaitForExit waits.
                    process.BeginErrorReadLine();
                    process.OutputDataReceived += DataReceivedEventHandler;
                    process.BeginOutputReadLine();
                    // The parameterless overload waits with no timeout and also waits for the
                    // redirected streams to reach end of file.
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        _compilationLogger.WriteError("Antispam bases compilation failed");
                        // The exit code is cast to uint, so a negative code such as -1 appears as
                        // 4294967295.
                        throw new Interfaces.KasException("Antispam bases compilation failed",
                                                          Interfaces.KasErrorCode.OperationFailed,
                                                          (uint)process.ExitCode);
                    }

                    _eventsLogger.Write(AntispamCompilerEvents.CompilationSucceeded);
                }
            }
        }
        // ReSharper restore AssignNullToNotNullAttribute

        public global::Configuration.SecurityForExchange.Antispam.Engine.IAntispamDatabaseCompilerSettings AntispamDatabaseCompilerSettings { get; set; }

        /// <summary>
        /// Both streams share this handler, and all lines, stderr included, are logged as
        /// Information. Null data, which arrives at end of stream, and whitespace-only lines are
        /// dropped.
        /// </summary>
        private void DataReceivedEventHandler(object sender, DataReceivedEventArgs dataReceivedEventArgs)
        {
            string data = dataReceivedEventArgs.Data;
            if (string.IsNullOrEmpty((data ?? string.Empty).Trim()))
            {
                return;
            }

            _compilationLogger.Write(EventSeverity.Information, data);
        }

        private string GetCommandLine(string updateDirectory, string newDataBasePath, TemporaryDirectory temp)
        {
            string commandLine = string.Format(
                "-compile {0} \"{1}\" \"{2}\" \"{3}\" \"{4}\" \"{5}\" \"{6}\" {7}", 
                AntispamDatabaseCompilerSettings.Utf8Mode? "-8" : string.Empty,
                updateDirectory.TrimEnd('\\'),
                _localProfilesDirectory.TrimEnd('\\'),
                temp.Path.TrimEnd('\\'),
                newDataBasePath,
                _servicePath.TrimEnd('\\'),
                _pluggingDirectory.TrimEnd('\\'),
                6);
            // The full argument string is logged before the process starts, so a failed run can be
            // matched to its inputs.
            _compilationLogger.WriteInformation("Antispam bases compilation arguments: " + commandLine);

            return commandLine;
        }
    }
}
