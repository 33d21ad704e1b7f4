/*
 * Helpers that move data between managed objects and native engine calls. One reads a string from
 * a native getter through a temporary Unicode buffer. One frees engine-allocated strings held in a
 * marshaled structure. One marshals monitor settings into unmanaged memory for a single call and
 * then releases it.
 */
namespace Scanning.Antivirus.Engine.Interop
{
    using System;
    using System.Runtime.InteropServices;
    using Enterprise.Common;
    using Enterprise.Common.Interop;

    /// <summary>
    /// Utilities on componebnts of the API.
    /// </summary>
    internal static class Utilities
    {
        internal delegate int GetStringDelegate(
            uint bufferLength,
            IntPtr bufferPointer,
            out uint newbufferLength2);

        internal static int GetStringInternal(GetStringDelegate function, out string value, uint length)
        {
            Guard.CheckNotNull(function, "function");
            // The buffer holds length+1 UTF-16 characters at two bytes each. For a length of 260
            // that is 522 bytes, which leaves room for the terminator.
            using (var buffer = Win32Imports.CoTaskMemAlloc(((int)length + 1) * 2))
            {
                uint requiredLength;
                var result =
                    function(
                        length,
                        buffer.DangerousGetHandle(),
                        out requiredLength);
                // The buffer is read as a null-terminated string whatever the result was.
                value = Marshal.PtrToStringUni(buffer.DangerousGetHandle());
                return result;
            }
        }

        internal static void CleanStrings(
            Type type,
            SafeCoAllocatedMemoryHandle buffer,
            Func<IntPtr, int> deallocator)
        {
            var fields = type.GetFields();
            foreach (var field in fields)
            {
                if (field.FieldType.Equals(typeof(string)))
                {
                    // The pointer stored at each string field's offset goes to the deallocator.
                    // This relies on the buffer still holding the native layout of the type.
                    deallocator(Marshal.ReadIntPtr(buffer.DangerousGetHandle(), Marshal.OffsetOf(type, field.Name).ToInt32()));
                }
            }
        }

        internal static int CallWithMonitorSettings(
            MonitorSettings settings,
            Func<MonitorType, IntPtr, int> function)
        {
            Guard.CheckNotNull(settings, "settings");
            Guard.CheckNotNull(function, "function");

            var nativeData = settings.GetNativeStructure();
            using (var buffer = Win32Imports.CoTaskMemAlloc(Marshal.SizeOf(nativeData.GetType())))
            {
                Marshal.StructureToPtr(nativeData, buffer.DangerousGetHandle(), false);
                try
                {
                    return function(settings.MonitorType, buffer.DangerousGetHandle());
                }
                finally
                {
                    // Frees memory allocated for the string fields, even if the call throws,
                    // before the using block frees the buffer.
                    Marshal.DestroyStructure(buffer.DangerousGetHandle(), nativeData.GetType());
                }
            }
        }
    }
}
