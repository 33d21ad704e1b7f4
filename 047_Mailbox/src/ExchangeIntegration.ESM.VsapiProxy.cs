/*
 * Implements the scanner's exported entry points (initialise, scan-and-clean, terminate) and the
 * logging, error-code and assembly-resolution helpers they use. VirusScanInit2 takes the context
 * pointer returned by cm, fills in the version and vendor name, and hands that pointer to the host
 * through ppvDLLConfig. VirusScanAndClean2 and VirusScanTerm2 treat their pvDLLConfig argument as
 * that same pointer, and VirusScanTerm2 passes it to cn. VirusScanAndClean2 reads the support
 * interface from the context's first pointer-sized slot, the slot SetSupportInterface writes.
 * Failures inside the entry points are caught and turned into a log entry and, for Init2 and
 * ScanAndClean2, a numeric result.
 */
using System;
using System.Reflection;
using System.IO;
using Mailbox.Antivirus;

#pragma warning disable 1591

internal unsafe partial class Module
{
    [System.Runtime.InteropServices.DllImport("kernel32.dll", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void OutputDebugStringW(char* lpOutputString);

    [System.Runtime.InteropServices.DllImport("kernel32.dll", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern char* lstrcpyW(char* lpString1, char* lpString2);

    [System.Runtime.InteropServices.DllImport("kernel32.dll", ExactSpelling=true, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern uint GetLastError();

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int WideCharToMultiByte(uint CodePage, uint dwFlags, char* lpWideCharStr, int cchWideChar, sbyte* lpMultiByteStr, int cbMultiByte, sbyte* lpDefaultChar, int* lpUsedDefaultChar);

    [System.Runtime.InteropServices.DllImport("kernel32.dll", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void OutputDebugStringA(sbyte* lpOutputString);

    /// <summary>
    /// Sends an error-level message through ck(context) when a context exists, and otherwise to
    /// IntrinsicLogger, so messages logged before a context exists or after it is released are
    /// still written.
    /// </summary>
    internal static void LogMessage(string message, MailboxAntivirusContext* context)
    {
        if (context != null)
        {
            ck(context).LogScanningEvent(Mailbox.Scanner.LogEventType.Error, message);
        }
        else
        {
            IntrinsicLogger.WriteEntry(message, System.Diagnostics.EventLogEntryType.Error);
        }
    }

    /// <summary>
    /// Logs which context-interface method failed and returns that method's own error code
    /// unchanged, so VirusScanAndClean2 hands the failing code straight back to the host.
    /// </summary>
    internal static System.UInt32 ReportFailure(VirscanContextException e, MailboxAntivirusContext* context)
    {
        System.String s = string.Format("VIRSCAN_CONTEXT_IF::{0} returnede bad result code {1}.",e.MethodName, e.ErrorCode);

        if (context != null)
        {
            ck(context).LogScanningEvent(Mailbox.Scanner.LogEventType.Error, s);
        }
        else
        {
            IntrinsicLogger.WriteEntry(s, System.Diagnostics.EventLogEntryType.Error);
        }

        return e.ErrorCode;
    }

    internal static System.UInt32 ReportFailure(System.Runtime.InteropServices.SEHException e, MailboxAntivirusContext* context)
    {
        System.String s = string.Format(
            "Runtime::InteropServices::SEHException occured. Details: \r\n ErrorCode={0}\r\nDetails: {1}",
             e.ErrorCode,
             e.ToString());

        if (context != null)
        {
            ck(context).LogScanningEvent(Mailbox.Scanner.LogEventType.Error, s);
        }
        else
        {
            IntrinsicLogger.WriteEntry(s, System.Diagnostics.EventLogEntryType.Error);
        }


        // ErrorCode is an Int32 reinterpreted as unsigned, so negative codes keep their bit
        // pattern, e.g. -1 comes back as 4294967295.
        return (System.UInt32)e.ErrorCode;
    }

    /// <summary>
    /// Catch-all variant: a general exception carries no code, so every such failure returns the
    /// same fixed value.
    /// </summary>
    internal static System.UInt32 ReportFailure(System.Exception e, MailboxAntivirusContext* context)
    {
        System.String s = string.Format(
            "System::Exception occured. Details: \r\n {0}",
             e.ToString());

        if (context != null)
        {
            ck(context).LogScanningEvent(Mailbox.Scanner.LogEventType.Error, s);
        }
        else
        {
            IntrinsicLogger.WriteEntry(s, System.Diagnostics.EventLogEntryType.Error);
        }

        return 2147500037;
    }

    /// <summary>
    /// Zero and any value with the top bit set (non-positive as Int32) pass through unchanged. Any
    /// other value keeps its low 16 bits, gets 7 in bits 16 and up, and has the top bit set.
    /// Example: x = 5 gives 0x80070005, returned as -2147024891; x = 0x12345 loses its upper bits
    /// and gives 0x80072345.
    /// </summary>
    internal static System.Int32 HRESULT_FROM_WIN32(System.UInt32 x)
    {
        System.UInt32 result;

        if (((System.Int32)(x) <= 0))
        {
            result = (x);
        }
        else
        {
            result = ((System.UInt32)((x & 65535) | (7) << 16 | 2147483648));
        }

        return (System.Int32)(result);
    }

    /// <summary>
    /// Writes the support pointer into the context's first pointer-sized slot and returns the same
    /// context so the call can be chained. GetSupportInterface and VirusScanAndClean2 read that
    /// slot back, so the support pointer must stay at offset zero of the context.
    /// </summary>
    internal static MailboxAntivirusContext* SetSupportInterface(MailboxAntivirusContext* e, VIRSCAN_SUPPORT_IF2* support)
    {
        *((void**)(e)) = support;
        return e;
    }

    internal static VIRSCAN_SUPPORT_IF2* GetSupportInterface(MailboxAntivirusContext* e)
    {
        return *((VIRSCAN_SUPPORT_IF2**)(e));
    }

    /// <summary>
    /// Resolves assembly references from the parent folder.
    /// </summary>
    /// <param name="args">
    /// Event arguments.
    /// </param>
    /// <returns>
    /// Resolved assembly or null.
    /// </returns>
    internal static Assembly VsapiAssemblyResolver(System.Object sender, System.ResolveEventArgs args)
    {
        // Requests for this assembly itself are answered directly. Only the simple name is
        // compared, so a request carrying a full display name ("Name, Version=…") does not match
        // here and falls through to the folder lookup.
        Assembly loadedAssembly = Assembly.GetExecutingAssembly();

        if (loadedAssembly.GetName().Name == args.Name)
        {
            return loadedAssembly;
        }

        System.String fullName = args.Name;

        // A null name is not matched by the comparison above and ends here as an
        // InvalidOperationException rather than a null result.
        if (fullName == null)
        {
            throw new System.InvalidOperationException("(fullName) != nullptr");
        }

        // Only the simple name is passed on, so the version and culture of the request play no
        // part in the lookup.
        return LoadAssemblyFromParentFolder(ExtractAssemblyName(fullName), loadedAssembly);
    }

    internal static System.String GetAssemblyPath(System.Reflection.Assembly assembly)
    {
        if (assembly == null)
        {
            throw new System.InvalidOperationException("(assembly) != nullptr");
        }

        // CodeBase is a URI string whose path stays percent-escaped, so UnescapeDataString turns
        // sequences such as %20 back into spaces to give a usable file path.
        return Uri.UnescapeDataString(new UriBuilder(assembly.CodeBase).Path);
    }

    internal static System.String ExtractAssemblyName(System.String fullName)
    {
        if (!(fullName != null))
        {
            throw new System.InvalidOperationException("(fullName) != nullptr");
        }

        return new AssemblyName(fullName).Name;
    }

    /// <summary>
    /// Throws <see cref="Mailbox.Scanner.MessageBodyOrPropertyIsUnavailableException"/> populated with appropriate details.
    /// </summary>
    /// <param name="errorCode">
    /// <para>An error code to display.</para>
    /// </param>
    /// <param name="callDetails">
    /// <para>A string to display in order to characterize why exception has been thrown.</para>
    /// </param>
    /// <param name="codeSite">
    /// <para>A details on source file and position in code into which exception is going
    /// to be thrown.</para>
    /// </param>
    internal static void ThrowScanError(System.UInt32 errorCode, System.String callDetails, SourceCodeSite codeSite)
    {
        // This method never returns normally: a null callDetails becomes an
        // InvalidOperationException instead of the scan exception described above.
        if (callDetails == null)
        {
            throw new System.InvalidOperationException("(callDetails) != nullptr");
        }

        throw new Mailbox.Scanner.MessageBodyOrPropertyIsUnavailableException(
            string.Format("Error executing {0}\nError code is {1}.\nError occured in {2}", callDetails, errorCode, codeSite.ToString()));
    }

    /// <summary>
    /// <para>Virus scanner API entry point.</para>
    /// </summary>
    /// <param name="dwInterfaceVersion">
    /// <para>Version of the interface supported by the Microsoft Exchange Server.</para>
    /// </param>
    /// <param name="pSupportIF">
    /// <para>Pointer to support function interface.</para>
    /// </param>
    /// <param name="cchVendorName">
    /// <para>The number of wide characters in the buffer supplied by prgchVendorName.</para>
    /// </param>
    /// <param name="prgchVendorName">
    /// <para>Pointer to a buffer that contains the name of the virus scanner vendor.</para>
    /// </param>
    /// <param name="pdwVersion">
    /// <para>Pointer to the version number of the virus scanner.</para>
    /// </param>
    /// <param name="ppvDLLConfig">
    /// <para>Pointer to the configuration data structure.</para>
    /// </param>
    /// <returns>
    /// <para>0x00000000 if successful or FAILED otherwise.</para>
    /// </returns>
    internal static System.UInt32 VirusScanInit2(sbyte* reserved, System.UInt32 dwInterfaceVersion, VIRSCAN_SUPPORT_IF2* pSupportIF, System.UInt32 cchVendorName, sbyte* prgchVendorName, System.UInt32* pdwVersion, void** ppvDLLConfig)
    {
        // Declared outside the try so the catch blocks can hand a context created before the
        // failure to cn.
        MailboxAntivirusContext* context = (MailboxAntivirusContext*)0;

        try
        {
            if (pSupportIF == null)
            {
                throw new System.InvalidOperationException("(pSupportIF) != 0");
            }

            // A host reporting an interface version below 155648 gets a fixed failure code back
            // before any context exists, so nothing needs releasing.
            if ((dwInterfaceVersion < 155648))
            {
                return 2147746064;
            }

            // From here on, a failure leaves a live context, which the catch blocks pass to cn.
            context = (cm(pSupportIF));
            *((System.Int32*)(pdwVersion)) = (System.Int32)(ck(context)).Version;

            // The vendor name is copied into the caller's buffer, bounded by the size the caller
            // declared in cchVendorName.
            CopyNetStringToXCharBuffer(ck(context).VendorName, prgchVendorName, cchVendorName);

            *((MailboxAntivirusContext**)(ppvDLLConfig)) = (context);
            return 0;
        }
        catch (System.Runtime.InteropServices.SEHException e1)
        {
            if (context != null)
            {
                cn(context);
                context = null;
            }

            // The context is cleared after cn, so ReportFailure logs without it.
            return ReportFailure(e1, context);
        }
        catch (System.Exception e2)
        {
            if (context != null)
            {
                cn(context);
                context = null;
            }

            return ReportFailure(e2, context);
        }
    }

    /// <summary>
    /// Passes the Init2 context to cn. The method returns void, so every failure, including a null
    /// pointer, is logged and then swallowed.
    /// </summary>
    internal static void VirusScanTerm2(void* pvDLLConfig)
    {
        try
        {
            if (pvDLLConfig == null)
            {
                throw new System.InvalidOperationException("(pvDLLConfig) != 0");
            }

            cn((MailboxAntivirusContext*)pvDLLConfig);
        }
        catch (System.Runtime.InteropServices.SEHException e1)
        {
            // The failure code ReportFailure returns has nowhere to go here and is dropped; the
            // message is logged without a context.
            ReportFailure(e1, null);
        }
        catch (System.Exception e2)
        {
            // Other exceptions are written straight to IntrinsicLogger rather than going through
            // ReportFailure.
            IntrinsicLogger.WriteEntry(string.Format(
                "System::Exception occured. Details: \r\n {0}",
                e2.ToString()), System.Diagnostics.EventLogEntryType.Error);
                
        }
    }

    /// <summary>
    /// Main handler. Returns 0 on success; the scanning verdict is written to pdwVirusStatus.
    /// </summary>
    internal static System.UInt32 VirusScanAndClean2(void* pvDLLConfig, VIRSCAN_CONTEXT_IF* pContextIF, System.UInt32* pdwVirusStatus, System.UInt32 cchVirusInfo, sbyte* prgchVirusInfo)
    {
        // Stays null until both pointer checks pass, so a failure in those checks is logged
        // through IntrinsicLogger.
        MailboxAntivirusContext* context = (MailboxAntivirusContext*)0;

        try
        {
            if (pvDLLConfig == null)
            {
                throw new System.InvalidOperationException("(pvDLLConfig) != 0");
            }

            if (pContextIF == null)
            {
                throw new System.InvalidOperationException("(pContextIF) != 0");
            }

            // Nothing in this method creates or frees the context, which belongs to the Init2 and
            // Term2 pair, so the catch blocks only log.
            context = (MailboxAntivirusContext*)(pvDLLConfig);

            // The support pointer comes from the context's first slot, the slot
            // SetSupportInterface writes.
            Mailbox.Antivirus.ScannedItem item = new Mailbox.Antivirus.ScannedItem(pContextIF, (*(VIRSCAN_SUPPORT_IF2**)(pvDLLConfig)));

            // The object ck returns for the context must implement IScannedItemProcessor;
            // otherwise the cast throws InvalidCastException and the generic catch reports it.
            Mailbox.Scanner.ScanningResult scanningResult =
                ((Mailbox.Scanner.IScannedItemProcessor)ck((MailboxAntivirusContext*)(pvDLLConfig))).Process(item);

            // Both outputs are optional: a null pointer only skips that output, and the method
            // still returns 0.
            if (pdwVirusStatus != null)
            {
                *((System.Int32*)(pdwVirusStatus)) = (System.Int32)scanningResult.ScannerVerdict;
            }

            if (prgchVirusInfo != null)
            {
                // fixed pins the string and yields a pointer to its null-terminated characters,
                // which OutputDebugStringW reads; the pointer is valid only inside the block.
                fixed (char* virusInfoChars = scanningResult.VirusInfo)
                {
                    OutputDebugStringW(virusInfoChars);
                }

                // The same text is then copied into the host's buffer, limited by cchVirusInfo.
                CopyNetStringToXCharBuffer(scanningResult.VirusInfo, prgchVirusInfo, cchVirusInfo);
            }

            return 0;
        }
        catch (VirscanContextException e1)
        {
            return ReportFailure(e1, context);
        }
        catch (System.Runtime.InteropServices.SEHException e2)
        {
            return ReportFailure(e2, context);
        }
        catch (System.Exception e3)
        {
            return ReportFailure(e3, context);            
        }
    }
}

#pragma warning restore 1591
