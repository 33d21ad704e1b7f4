/*
 * Store operations keyed by Guid: get a stream, read sizes, delete an object; plus making a store
 * object persistent.
 */
using System;

namespace QuarantineBackup.Adapters.LegacyInterop
{
	public interface IBackupObjectStore
	{
		object GetObjectStream(Guid objectId);

		ObjectInStoreSizes GetObjectSizes(Guid objectId);

		void MakeObjectPersistent(object storeObject);

		void DeleteObject(Guid objectId);
	}
}
