/*
 * Lets a caller scan a .NET Stream by wrapping it in StreamToComStreamAdapter and handing it to
 * the scanner's COM-stream task factory with the same settings.
 */
using System.IO;
using Enterprise.Common.Interop;
using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
  public static class ExtensionMethods
  {
    public static IAntivirusScanningTask CreateScanStreamTask(this IAntivirusScanner scanner, Stream stream, int scanPriority, System.TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode)
    {
      return scanner.CreateScanComStreamTask(new StreamToComStreamAdapter(stream), scanPriority, timeout, cleaningMode, scanningMode);
    }
  }
}
