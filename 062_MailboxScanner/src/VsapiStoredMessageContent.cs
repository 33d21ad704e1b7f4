/*
 * Gives the handler a copy of the item's content held in an object-store object, and writes edits
 * back. The constructor copies the scanned stream into the store object in 4096-byte chunks and
 * then rewinds it. Update rewinds the store object, calls New on the scanned stream and copies the
 * store object over it. It then sets Changed, which ScannedItemProcessor turns into a VirusCleaned
 * verdict.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Interop;
using Enterprise.ObjectStore;
using InterceptorContext;

namespace Mailbox.Scanner
{
	// SLOVNIK:
	// StoreObject - interfaceom staci dokopirovat plnu copy z ScannedItem

	public sealed class VsapiStoredMessageContent : IStoredMessageContent
	{
		public VsapiStoredMessageContent(IScannedItemStream scannedStream, IStoreObject storeObject)
		{
			AdvancedGuard.CheckValuesNotNull(new { scannedStream, storeObject });

			_scannedStream = scannedStream;
			_storeObject = storeObject;

			CopyScannedItemToInteropStream(_scannedStream, _storeObject);
		}

		public bool Changed{ get; set; }

		public Guid Id
		{
			get
			{
				return _storeObject.Id;
			}
		}

		public void Update()
		{
			var buffer = new byte[StreamChunkSize];

			var stream = _storeObject;

			SeekStreamBegin(stream);
			_scannedStream.New();

			uint readPosition = 0;
			uint bytesRead = 0;
			while (true)
			{
				// Reads sequentially from the store object's current position. Only the scanned
				// stream takes an explicit offset, which readPosition advances.
				stream.Read(buffer, StreamChunkSize, out bytesRead);
				if (bytesRead == 0)
				{
					break; //nothing more to read
				}

				uint bytesWritten;
			 	_scannedStream.Write(buffer, readPosition, bytesRead, out bytesWritten);
				// Each chunk must be written to the scanned stream in full before the next read.
				Guard.CheckTrue(bytesWritten == bytesRead, "Could not write all required data to Scanned Item's stream.");

				readPosition += bytesRead;
			}

			Changed = true;
		}

		public void Dispose()
		{
		}

		private static void CopyScannedItemToInteropStream(IScannedItemStream scannedStream, IStream stream)
		{
			var buffer = new byte[StreamChunkSize];

			SeekStreamBegin(stream);

			uint position = 0;
			while (true)
			{
				uint bytesRead;
				scannedStream.Read(buffer, position, StreamChunkSize, out bytesRead);

				if (bytesRead == 0)
				{
					break; //nothing more to read
				}

				uint bytesWritten = 0;
				stream.Write(buffer, bytesRead, out bytesWritten);
				Guard.CheckTrue(bytesWritten == bytesRead, "Could not write all required data to StoreObject.");

				position += bytesRead;
			}
			// Rewinds the store object so the handler reads the copy from its start, not from the
			// end left by the copy loop.
			SeekStreamBegin(stream);
		}

		private static void SeekStreamBegin(IStream stream)
		{
			long newPosition;
			stream.Seek(0, 0, out newPosition);
		}

		private const uint StreamChunkSize = 4096;

		private readonly IScannedItemStream _scannedStream;
		private readonly IStoreObject _storeObject;
	}
}
