/*
 * Connects this library to the Pelnelix interfaces. PelnelixEnvironment answers variable-expansion
 * requests from a data directory and an installation identifier, logging each request.
 * PelnelixTracerAdapter forwards trace messages to an IComponentLogger by mapping trace levels
 * onto event severities.
 */
using System;
using Enterprise.Common.Logging;
using Enterprise.Pelnelix.Interfaces;

namespace Enterprise.Common {
  public class PelnelixEnvironment : IPelnelixEnvironment {
    private readonly IComponentLogger _logger;
    private readonly string _dataDirectory;
    private readonly Guid _installationIdentifier;

    public PelnelixEnvironment(string dataDirectory, IComponentLogger logger, Guid installationIdentifier)
    {
      // installationIdentifier is a Guid value type, so only the two reference arguments are
      // checked.
      AdvancedGuard.CheckValuesNotNull(new { logger, dataDirectory });

      _logger = logger;
      _dataDirectory = dataDirectory;
      _installationIdentifier = installationIdentifier;
    }

    public bool ExpandEnvironmentVariable(string variableName, out string result)
    {
      _logger.Write(EventSeverity.Information, "Getting environment variable "+variableName);
      // The whole name must match one of the cases exactly; a string that merely contains one of
      // these variables falls through to the default.
      switch (variableName)
      {
        case "%DataRoot%\\Data\\":
        case "%Data%/":
          result = _dataDirectory;
          return true;
        case "%PCID%":
          // The "B" format puts the 32 hex digits, with hyphens, inside braces.
          result = _installationIdentifier.ToString("B");
          return true;
        default:
          // Unknown names come back unchanged and still report success, so this method returns
          // true in every case.
          result = variableName;
          return true;
        
      }
    }
  }

  public sealed class PelnelixTracerAdapter : IPelnelixTracer {
    private readonly IComponentLogger _wrappedLogger;

    public PelnelixTracerAdapter(IComponentLogger wrappedLogger)
    {
      AdvancedGuard.CheckValuesNotNull(new { wrappedLogger });

      _wrappedLogger = wrappedLogger;
    }

    public void WriteMessage(PelnelixTraceLevel traceLevel, string message)
    {
      // Several trace levels share one severity: Dangers maps to Warning, Always and Important to
      // Information, and Debug, Paranoic and Any to Verbose (the levels of 027's PelnelixTraceLevel).
      switch (traceLevel)
      {
        // None writes nothing.
        case PelnelixTraceLevel.None:
          break;
        case PelnelixTraceLevel.Critical:
          _wrappedLogger.Write(EventSeverity.Critical, message);
          break;
        case PelnelixTraceLevel.Error:
          _wrappedLogger.Write(EventSeverity.Error, message);
          break;
        case PelnelixTraceLevel.Warnings:
        case PelnelixTraceLevel.Dangers:
          _wrappedLogger.Write(EventSeverity.Warning, message);
          break;
        case PelnelixTraceLevel.Information:
        case PelnelixTraceLevel.Always:
        case PelnelixTraceLevel.Important:
          _wrappedLogger.Write(EventSeverity.Information, message);
          break;
        case PelnelixTraceLevel.Debug:
        case PelnelixTraceLevel.Paranoic:
        case PelnelixTraceLevel.Any:
          _wrappedLogger.Write(EventSeverity.Verbose, message);
          break;
        default:
          // Any value outside the listed members, such as an integer cast to the enum, is rejected
          // here.
          throw new InvalidEnumValueException(traceLevel);
      }
    }
  }
}
