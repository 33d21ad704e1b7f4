// Stand-in for the antispam engine's scanning session (061 KasSessionManagedAdapter): takes the
// message in chunks and, after the last one, answers Spam when the message holds the GTUBE test
// string and Clean otherwise. Nothing else (profiles, lists, DNS, cloud) is checked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Exchange.Scanning.Antispam.Interfaces;

namespace Exchange.Scanning.Antispam.Interop
{
    internal class KasSession : IKasSession, IKasObject
    {
        private static readonly byte[] Gtube = Encoding.ASCII.GetBytes("XJS*C4JDBQADN1.NSBN3*2IDNEN*GTUBE-STANDARD-ANTI-UBE-TEST-EMAIL*C.34X");

        private MemoryStream _message;
        private KasScanResult _result;
        private bool _disposed;

        public IntPtr NativeObjectPointer
        {
            get
            {
                CheckDisposed();
                return IntPtr.Zero;
            }
        }

        public void SessionScan(Envelope envelope, byte[] mime, bool theLastChunk, KasConfiguration configuration, ICollection<FilterCheckOption> filterOptions)
        {
            CheckDisposed();
            if (envelope == null) throw new ArgumentNullException("envelope");
            _message = new MemoryStream();
            _result = null;
            SessionScanNext(mime, theLastChunk);
        }

        public void SessionScanNext(byte[] mime, bool theLastChunk)
        {
            CheckDisposed();
            if (_message == null || _result != null)
            {
                throw new KasException("No scan is in progress", KasErrorCode.OperationFailed, 0x80000001);
            }

            _message.Write(mime, 0, mime.Length);
            if (theLastChunk)
            {
                _result = Decide(_message.ToArray());
                _message = null;
            }
        }

        public bool SessionIsNextScanNeeded()
        {
            CheckDisposed();
            return _message != null;
        }

        public KasScanResult SessionGetScanResult()
        {
            CheckDisposed();
            if (_result == null)
            {
                throw new KasException("The scan has not ended", KasErrorCode.OperationFailed, 0x80000001);
            }

            return _result;
        }

        public void Dispose()
        {
            _disposed = true;
        }

        private static KasScanResult Decide(byte[] message)
        {
            if (Contains(message, Gtube))
            {
                return new KasScanResult(KasStatus.Spam) { Method = "GTUBE", Rate = 100, NewHeaders = new string[0] };
            }

            return new KasScanResult(KasStatus.Clean) { Rate = 0, NewHeaders = new string[0] };
        }

        private static bool Contains(byte[] data, byte[] pattern)
        {
            for (int start = 0; start <= data.Length - pattern.Length; start++)
            {
                int matched = 0;
                while (matched < pattern.Length && data[start + matched] == pattern[matched])
                {
                    matched++;
                }

                if (matched == pattern.Length)
                {
                    return true;
                }
            }

            return false;
        }

        private void CheckDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException("KasSession");
            }
        }
    }
}
