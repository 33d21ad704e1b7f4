// Stand-in for Enterprise Library Logging: RollingFlatFileTraceListener, here only the home of
// TallyKeepingFileStreamWriter, the file writer that counts the bytes written through it (the
// code rolls its files itself).
using System;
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
                // The writer puts the encoding's preamble at the start of an empty file.
                Tally = stream.Position > 0 ? stream.Position : encoding.GetPreamble().Length;
            }

            /// <summary>
            /// Bytes in the file: those it held when opened (or the preamble of a new one) plus
            /// those written since.
            /// </summary>
            public long Tally { get; private set; }

            public override void Write(char value)
            {
                Counted(_encoding.GetByteCount(new[] { value }), () => base.Write(value));
            }

            public override void Write(char[] buffer)
            {
                Counted(buffer == null ? 0 : _encoding.GetByteCount(buffer), () => base.Write(buffer));
            }

            public override void Write(char[] buffer, int index, int count)
            {
                Counted(_encoding.GetByteCount(buffer, index, count), () => base.Write(buffer, index, count));
            }

            public override void Write(string value)
            {
                Counted(value == null ? 0 : _encoding.GetByteCount(value), () => base.Write(value));
            }

            public override void WriteLine(string value)
            {
                Counted(_encoding.GetByteCount((value ?? string.Empty) + NewLine), () => base.WriteLine(value));
            }

            public override void WriteLine()
            {
                Counted(_encoding.GetByteCount(NewLine), () => base.WriteLine());
            }

            private void Counted(int bytes, Action write)
            {
                if (_depth++ == 0)
                {
                    Tally += bytes;
                }

                try
                {
                    write();
                }
                finally
                {
                    _depth--;
                }
            }
        }
    }
}
