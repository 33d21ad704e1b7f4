/*
 * Wraps one stored metadata record. It parses the record's XML once, so fields can be read by
 * element name, deletes the record through the metadata cleaner, and hands out the stored object
 * for extraction.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Enterprise.Backup;
using Enterprise.Backup.MetadataStore;
using Enterprise.Common;
using QuarantineBackup.Adapters.LegacyInterop;

namespace QuarantineBackup.Adapters.AdaptersImplementation
{
	internal class QuarantinedObject:IQuarantinedObject
	{
		private readonly IMetadataCleaner _metadataCleaner;

		private readonly XDocument _xDocument;
		private readonly IBackupBrowser _backupBrowser;

		public QuarantinedObject(StoreMetadata metadata, IMetadataCleaner metadataCleaner, IBackupBrowser backupBrowser)
		{
			Metadata = Guard.GetNotNull(metadata, "metadata");
			_metadataCleaner = Guard.GetNotNull(metadataCleaner, "_metadataCleaner");
			_backupBrowser = Guard.GetNotNull(backupBrowser, "backupBrowser");

			// Malformed XML throws here, so construction fails before any field can be looked up.
			_xDocument = XDocument.Parse(metadata.Xml);
			IsDeleted = false;
		}

		#region IQuarantinedObject Members

		public void Delete()
		{
			_metadataCleaner.DeleteMetadata(Metadata.MetadataId);
			// Set only after the cleaner returns, so a failed deletion leaves IsDeleted false.
			IsDeleted = true;
		}

		public object Extract()
		{
			Metadata.StoreObject.Seek(0, 0, IntPtr.Zero);
			return Metadata.StoreObject;
		}

		public bool IsDeleted { get; private set; }

		public IBackupBrowser Quarantine
		{
			get { return _backupBrowser; }
		}

		#endregion

		#region Public Properties

		public object this[string name]
		{
			// Returns the text of the first element with that name anywhere in the XML; a missing
			// name throws InvalidOperationException from First.
			get { return _xDocument.Descendants(name).First().Value; }
		}

		public StoreMetadata Metadata { get; private set; }

		#endregion
	}
}
