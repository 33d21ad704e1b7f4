#pragma warning disable 1591

namespace Mailbox.Antivirus
{
    /// <summary>
    /// <para>Source code location representation in good old c#.</para>
    /// </summary>
    public struct SourceCodeSite
    {
        private string func_;
        private string file_;
        private int line_;

        /// <summary>
        /// <para>Source code location construction.</para>
        /// </summary>
        /// <param name="func">
        /// <para>Function name.</para>
        /// </param>
        /// <param name="file">
        /// <para>File name</para>
        /// </param>
        /// <param name="line">
        /// <para>Line number.</para>
        /// </param>
        unsafe public SourceCodeSite(sbyte* func, sbyte* file, int line)
        {
            // The pointers must be non-null and null-terminated; the text is read as ANSI bytes
            // and copied into managed strings, so nothing here keeps the native buffers alive.
            func_ = new string(func);
            file_ = new string(file);
            line_ = line;
        }

        /// <summary>
        /// <para>Gets function name.</para>>
        /// </summary>
        public string FunctionName { get { return func_; } }
        
        /// <summary>
        /// <para>Gets file name.</para>>
        /// </summary>
        public string FileName { get { return file_; } }
        
        /// <summary>
        /// <para>Gets line number.</para>>
        /// </summary>
        public int Line { get { return line_; } }

        public override string ToString()
        {
            // Formats as "func (file:line)", for example "Scan (item.cpp:42)".
            return string.Format("{0} ({1}:{2})", func_, file_, line_);
        }
    };


    /// <summary>
    /// <para>Denotes error occured while calling ESM Scanner VSAPI context methods.</para>
    /// </summary>
    /// <remarks>
    /// <para>For instance, scanner may signal that it do not provide a MIME structure of the item being scanned
    /// by means of returning an error from <see cref="VIRSCAN_CONTEXT_IF::GetMIMEStructure"/>.</para>    
    /// </remarks>
    public class VirscanContextException : System.Exception
    {
        private uint errorCode_;
        private string methodName_;

        /// <summary>
        /// The error code is the raw result returned by the context method and is passed back to
        /// the server unchanged by ReportFailure.
        /// </summary>
        public VirscanContextException(uint errorCode, string methodName)
        {
            errorCode_ = errorCode;
            methodName_ = methodName;
        }

        public uint ErrorCode
        {
            get
            {
                return errorCode_;
            }
        }

        public string MethodName
        {
            get
            {
                return methodName_;
            }
        }
    }
}

/// <summary>
/// <para>Intrinsic logger is minitmalistic stub designed to write diagnostic messages in debugger.</para>
/// </summary>
internal class IntrinsicLogger
{
    /// <summary>
    /// Writes only to the debugger output; the entry type is accepted for signature parity with
    /// event logging but is not used.
    /// </summary>
    unsafe public static void WriteEntry(sbyte* entryText, System.Diagnostics.EventLogEntryType entryType)
    {
        if (entryText == null)
        {
            // A null pointer would be passed to OutputDebugStringA, so it is rejected up front.
            throw new System.InvalidOperationException("entryText != 0");
        }

        Module.OutputDebugStringA(entryText);
    }
}

#pragma warning restore 1591
