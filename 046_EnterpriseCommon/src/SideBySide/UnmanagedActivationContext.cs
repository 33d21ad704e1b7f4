/*
 * Mirrors the Win32 ACTCTX activation context structure, together with its flag and processor
 * enums.
 */
using System;
using System.Runtime.InteropServices;

namespace Enterprise.Common.SideBySide
{
    /// <summary>
    /// Combinable flag bits that mark which optional structure fields hold valid values.
    /// </summary>
    [Flags]
    internal enum ContextFlag : uint
    {
        NoneValid = 0x00000000,
        ProcessorArchitectureValid = 0x00000001,
        LangIdValid = 0x00000002,
        AssemblyDirectoryValid = 0x00000004,
        ResourceNameValid = 0x00000008,
        SetProcessDefault = 0x00000010,
        ApplicationNameValid = 0x00000020,
        HModuleValid = 0x00000080
    }

    /// <summary>
    /// Values run from 0 to 4 in declaration order and are stored in 16 bits.
    /// </summary>
    internal enum Processor : ushort
    {
        Intel,
        Mips,
        Alpha,
        Ppc,
        Unknown
    }

    internal struct UnmanagedActivationContext
    {
        /// <summary>
        /// Must be set to the marshaled size of this structure before native use.
        /// </summary>
        public int CbSize;

        public ContextFlag DwFlags;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string LpSource;

        public Processor WProcessorArchitecture;

        public ushort WLangId;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string LpAssemblyDirectory;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string LpResourceName;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string LpApplicationName;

        public IntPtr HModule;
    }
}
