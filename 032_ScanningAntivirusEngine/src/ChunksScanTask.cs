/*
 * Scans data handed over in pieces as one byte stream. The first Feed subscribes for callbacks and
 * sends its bytes as the First chunk, later Feed calls send Middle chunks, and FeedLast sends the
 * Last chunk, returns its verdict and unsubscribes in a finally block. Every chunk goes through
 * ScanMethod, which copies the bytes to unmanaged memory, passes the shared _streamId by ref to
 * the native call, and reads the result back from a CoTaskMem buffer.
 */
using System;
using System.Runtime.InteropServices;
using Enterprise.Common.Interop;
using Scanning.Antivirus.Engine.Interop;
using Scanning.Antivirus.Engine.Interop.Facade;

namespace Scanning.Antivirus.Engine
{
  internal class ChunksScanTask : ScanTaskBase, IAntivirusScanChunkTask
  {
    #region Events

    public event EventHandler<OverloadedScanEventArgs<ScanResult>> ScanResultReported;

    #endregion

    #region Fields

    private bool _firstTime = true;
    /// <summary>
    /// Passed by ref to every chunk call, so the native side can set it on the first chunk and read
    /// it on later ones.
    /// </summary>
    private IntPtr _streamId;

    #endregion

    #region Ctor

    public ChunksScanTask(INativeAntivirus nativeAntivirus, IEventSubscriber subscriber, int scanPriority, TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode)
      : base(nativeAntivirus, subscriber, scanPriority, timeout, cleaningMode, scanningMode)
    {
    }

    #endregion

    #region Methods

    public void Feed(byte[] data)
    {
      if(_firstTime)
      {
        Subscribe();
        ScanMethod(data, ChunkType.First);
        _firstTime = false;
      }
      else
      {
        ScanMethod(data, ChunkType.Middle);
      }
    }

    public ScanResult FeedLast(byte[] data)
    {
      try
      {
        // With no earlier Feed, an empty First chunk is sent so the stream still opens and
        // subscribes before the Last chunk.
        if(_firstTime)
        {
          Feed(new byte[0]);
        }
        return ScanMethod(data, ChunkType.Last);
      }
      finally
      {
        Unsubscribe();
      }
    }

    private ScanResult ScanMethod(byte[] data, ChunkType chunkType)
    {
      uint objectId;
      ScanResult result;
      using(var pData = Utilities.MarshalArray(data))
      using(var pResult = Win32Imports.CoTaskMemAlloc(Marshal.SizeOf(typeof(ScanResultHolder))))
      {
        Utilities.CheckOk(NativeAntivirus.ScanByteStream(pData.DangerousGetHandle(), (uint)data.Length, chunkType, (uint)ScanPriority, ScanningMode, CleaningMode,
                                                          (uint)(Timeout.TotalSeconds * 1000), new IntPtr(Id), out objectId, 
                                                          ref _streamId, pResult.DangerousGetHandle()));

        ObjectId = (int) objectId;
        _firstTime = false;

        result = ((ScanResultHolder) Marshal.PtrToStructure(pResult.DangerousGetHandle(), typeof (ScanResultHolder))).Result;
      }

      return result;
    }

    #endregion
  }
}
