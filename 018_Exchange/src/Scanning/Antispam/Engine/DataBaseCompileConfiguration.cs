/*
 * COM-visible struct carrying the directories, output path and UTF-8 flag for a database compile.
 * Its string fields are marshalled as BSTR.
 */
using System;
using System.Runtime.InteropServices;

namespace Scanning.Antispam.Engine
{
    [ComVisible(true)]
    public struct DataBaseCompileConfiguration
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string UpdateDirectory;
        [MarshalAs(UnmanagedType.BStr)]
        public string LocalProfilesDirectory;
        [MarshalAs(UnmanagedType.BStr)]
        public string TemporaryDirectory;
        [MarshalAs(UnmanagedType.BStr)]
        public string NewDataBasePath;
        [MarshalAs(UnmanagedType.BStr)]
        public string PluggingDirectory;
        /// <summary>
        /// Has no MarshalAs attribute, so the default bool marshalling for struct fields applies.
        /// </summary>
        public bool UseUtf8Mode;

        /// <summary>
        /// Each field is preceded by a newline, so the text starts with a line break and shows one
        /// field per line.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}UpdateDirectory: {1}{0}LocalProfilesDirectory: {2}{0}TemporaryDirectory: {3}{0}NewDataBasePath: {4}{0}PluggingDirectory: {5}{0}UseUtf8Mode: {6}", Environment.NewLine, UpdateDirectory, LocalProfilesDirectory, TemporaryDirectory, NewDataBasePath, PluggingDirectory, UseUtf8Mode);
        }
    }
}
