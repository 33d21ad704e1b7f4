/*
 * Contract for writing a dump now, or for a structured exception given its exception pointers.
 */
namespace Enterprise.Common.Interop.Interfaces
{
    using System;


    public interface ICrashDumpCreator
    {
        void CreateDump();
        void CreateDumpForStructuredException(IntPtr exceptionPointers);
    }
}
