// Stand-in for Enterprise Library Logging: RollingFlatFileTraceListener, here only the home of
// TallyKeepingFileStreamWriter, the file writer that counts the bytes written through it (the
// code rolls its files itself).
using System.IO;
using System.Text;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners
{
    public static class RollingFlatFileTraceListener
    {
        public sealed class TallyKeepingFileStreamWriter : StreamWriter
        {
            private readonly Encoding _encoding;

            /// <summary>
            /// Depth of the Write calls under way: only the outermost one counts, so a base
            /// method that writes through another overload is not counted twice.
            /// </summary>
            private int _depth;

            public TallyKeepingFileStreamWriter(FileStream stream, Encoding encoding)
                : base(stream, encoding)
            {
                _encoding = encoding;
                Tally = stream.Position;
            }

            /// <summary>
            /// Bytes in the file: those it held when opened plus those written since.
            /// </summary>
            public long Tally { get; private set; }

            public override void Write(char value)
            {
                Count(_encoding.GetByteCount(new[] { value }));
                try
                {
                    base.Write(value);
                }
                finally
                {
                    _depth--;
                }
            }

            public override void Write(char[] buffer)
            {
                Count(buffer == null ? 0 : _encoding.GetByteCount(buffer));
                try
                {
                    base.Write(buffer);
                }
                finally
                {
                    _depth--;
                }
            }

            public override void Write(char[] buffer, int index, int count)
            {
                Count(_encoding.GetByteCount(buffer, index, count));
                try
                {
                    base.Write(buffer, index, count);
                }
                finally
                {
                    _depth--;
                }
            }

            public override void Write(string value)
            {
                Count(value == null ? 0 : _encoding.GetByteCount(value));
                try
                {
                    base.Write(value);
                }
                finally
                {
                    _depth--;
                }
            }

            public override void WriteLine(string value)
            {
                Count(_encoding.GetByteCount((value ?? string.Empty) + NewLine));
                try
                {
                    base.WriteLine(value);
                }
                finally
                {
                    _depth--;
                }
            }

            public override void WriteLine()
            {
                Count(_encoding.GetByteCount(NewLine));
                try
                {
                    base.WriteLine();
                }
                finally
                {
                    _depth--;
                }
            }

            private void Count(int bytes)
            {
                if (_depth++ == 0)
                {
                    Tally += bytes;
                }
            }
        }
    }
}
