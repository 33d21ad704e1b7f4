namespace Scanning.Antivirus.Engine.Interop
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// User callback method.
    /// </summary>
    /// <param name="eventCode">Event code. <see cref="CallbackEventType"/>.</param>
    /// <param name="parameter1">Parameter 1.</param>
    /// <param name="parameter2">Parameter 2.</param>
    /// <param name="objectName">Object name (full path for file and mail, URL for web).</param>
    /// <param name="virusName">Virus name.</param>
    /// <param name="objectId">Scanning object ID.</param>
    /// <param name="monitorId">Monitor ID.</param>
    /// <param name="userContext">User context.</param>
    /// <returns>Callback result.</returns>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
    public delegate CallbackResult CallbackDelegate(
        CallbackEventType eventCode,
        uint parameter1,
        uint parameter2,
        [MarshalAs(UnmanagedType.LPWStr)] string objectName,
        [MarshalAs(UnmanagedType.LPWStr)] string virusName,
        uint objectId,
        uint monitorId,
        IntPtr userContext);
}
