/*
 * Exposes a licensing data subset's raw bytes as a seekable, writable Stream backed by a private
 * MemoryStream copy. Every Stream member delegates to that buffer, so writes change only the copy
 * and never the subset's RawData. Flush stays abstract for subclasses.
 */
using System.IO;

using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Configuration.Subsets.Licensing;


namespace Enterprise.Licensing
{
    public abstract class Stream2SubsetBridgeBase : Stream
    {
        protected Stream2SubsetBridgeBase(IComponentLogger logger)
        {
            AdvancedGuard.CheckValuesNotNull( new { logger } );
            Stream = new MemoryStream();
            Logger = logger;
        }

        #region Properties

        ILicensingDataSubset _subset;

        protected MemoryStream Stream { get; set; }

        protected IComponentLogger Logger { get; set; }

        public ILicensingDataSubset Subset
        {
            protected get { return _subset; }
            set
            {
                // Replacing the subset resizes the buffer to RawData.Count, truncating or
                // extending it, and rewrites it from the start, which leaves Position at the end.
                // For example, a 10-byte buffer given a 4-byte subset ends with Length 4 and
                // Position 4, so callers must seek to 0 before reading.
                _subset = value.GetNotNull( "value" );
                Stream.SetLength( _subset.RawData.Count );
                Stream.Seek( 0, SeekOrigin.Begin );
                // RawData is copied into an array first because Stream.Write takes a byte array.
                var data = new byte[_subset.RawData.Count];
                _subset.RawData.CopyTo( data, 0 );
                Stream.Write( data, 0, _subset.RawData.Count );
            }
        }

        #endregion

        #region Overrides of Stream

        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanSeek
        {
            get { return true; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override long Length
        {
            get { return Stream.Length; }
        }

        public override long Position
        {
            get { return Stream.Position; }
            set { Stream.Position = value; }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return Stream.Read(buffer, offset, count);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return Stream.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            Stream.SetLength(value);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            Stream.Write(buffer, offset, count);
        }
        #endregion
    }
}
