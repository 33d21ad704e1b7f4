/*
 * Encrypts byte buffers and carries a status code, a description and the engine base creation
 * time.
 */
using System;

namespace QuarantineBackup.Adapters.LegacyInterop
{
	public interface IDataEncrypter
	{
		int Status { get; set; }

		string Description { get; set; }

		DateTime EngineBaseCreationTime { get; set; }

		byte[] EncryptBuffer(byte[] buffer);
	}
}
