/*
 * Scans a block of memory given by the caller as a ScanTask: the constructor stores the pointer
 * and size, and ScanMethod passes them, along with the settings it receives, to ScanMemory.
 */
using System;
using Scanning.Antivirus.Engine.Interop;
using Scanning.Antivirus.Engine.Interop.Facade;

namespace Scanning.Antivirus.Engine
{
    class MemoryScanTask : ScanTask
    {
        readonly IntPtr _pointer;
        readonly int _size;

        public MemoryScanTask(
            INativeAntivirus nativeAntivirus,
            IEventSubscriber subscriber,
            IntPtr pointer,
            int size,
            int scanPriority,
            TimeSpan timeout,
            CleaningMode cleaningMode,
            ScanningMode scanningMode)
            : base(nativeAntivirus, subscriber, scanPriority, timeout, cleaningMode, scanningMode)
        {
            _pointer = pointer;
            _size = size;
        }

        protected override int ScanMethod(uint scanPriority, ScanningMode scanningMode, CleaningMode cleaningMode, uint timeout, IntPtr context, out uint objectId, IntPtr result)
        {
            // The int size is cast to uint, so a negative size wraps around (-1 becomes
            // 4294967295); callers must pass a size of zero or more.
            return NativeAntivirus.ScanMemory(_pointer, (uint) _size, scanPriority, scanningMode, cleaningMode, timeout, context, out objectId, result);
        }
    }
}
