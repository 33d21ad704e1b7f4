/*
 * Creates a Windows activation context from a manifest path through CreateActCtxW and owns its
 * handle. Activate hands the same handle to each new ActivatedContext. Dispose closes the handle
 * through ActivationContextHandle, a SafeHandle that calls ReleaseActCtx.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using Enterprise.Common.Interop;
using Microsoft.Win32.SafeHandles;

namespace Enterprise.Common.SideBySide
{
    public sealed class ActivationContext : IActivationContext
    {
        private readonly ActivationContextHandle _contextHandle;

        public ActivationContext(string manifestPath)
            : this(manifestPath, false)
        {
        }

        public ActivationContext(string manifestPath, bool processDefault)
        {
            // CbSize must hold the marshalled size of the structure, because CreateActCtx checks
            // it.
            var createInfo = new UnmanagedActivationContext
                                 {
                                     LpSource = manifestPath,
                                     CbSize = Marshal.SizeOf(typeof (UnmanagedActivationContext))
                                 };
            // When the path has a directory part, the directory is passed and flagged valid; for
            // example dir\app.manifest gives dir. A bare file name gives an empty directory, so
            // neither the directory nor the flag is set.
            var manifestDirectory = Path.GetDirectoryName(manifestPath);
            if (!String.IsNullOrEmpty(manifestDirectory))
            {
                createInfo.LpAssemblyDirectory = manifestDirectory;
                createInfo.DwFlags |= ContextFlag.AssemblyDirectoryValid;
            }
            // processDefault also asks Windows to make this the default activation context of the
            // process.
            if (processDefault)
            {
                createInfo.DwFlags |= ContextFlag.SetProcessDefault;
            }

            _contextHandle = Win32Imports.CreateActCtxW(ref createInfo);
            // A handle of zero or -1 means creation failed; the last Win32 error is turned into an
            // HRESULT and thrown as the matching exception.
            if (_contextHandle.IsInvalid)
            {
                Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
            }
        }

        #region IActivationContext Members

        public IActivatedContext Activate()
        {
            // Each call activates the context again and returns a new object, which must be
            // disposed to undo that one activation.
            return new ActivatedContext(_contextHandle);
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            _contextHandle.Close();
        }

        #endregion
    }

    [SecurityPermission(SecurityAction.InheritanceDemand, UnmanagedCode = true)]
    [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
    internal sealed class ActivationContextHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        public ActivationContextHandle()
            : base(true)
        {
        }

        [DllImport("Kernel32.dll")]
        private static extern void ReleaseActCtx(IntPtr hActCtx);

        /// <summary>
        /// Returns true to tell the SafeHandle machinery the release succeeded; ReleaseActCtx
        /// returns nothing, so nothing is checked.
        /// </summary>
        protected override bool ReleaseHandle()
        {
            ReleaseActCtx(handle);
            return true;
        }
    }
}
