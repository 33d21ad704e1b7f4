/*
 * Wraps a buffer in a record with a fixed 32-byte header, the UTF-16 description and a fresh
 * 4096-byte random key. The payload follows with each byte XORed against the key. The header
 * records the status, the engine base time as Unix seconds, and the offset and length of the
 * payload. Description must be set before a call, because Encoding.GetBytes throws on a null
 * string.
 */
using QuarantineBackup.Adapters.LegacyInterop;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace QuarantineBackup.Adapters.AdaptersImplementation
{
	public class RenviliaDataEncrypter : IDataEncrypter
	{
		public int Status { get; set; }
		public string Description { get; set; }
		public DateTime EngineBaseCreationTime { get; set; }
        
		public byte[] EncryptBuffer(byte[] buffer)
		{
			byte[] descriptionBuffer = Encoding.Unicode.GetBytes(Description);
			byte[] randomHash = CreateRandomHash();

			using (var outputMemoryStream = new MemoryStream())
			using (var outputBinaryWriter = new BinaryWriter(outputMemoryStream))
			{
				outputBinaryWriter.Write(new [] { 'A', 'Q', 'L', 'K' });						//  [ 0] 4 - Magic ID
				outputBinaryWriter.Write(2);												//  [ 4] 4 - Version
				// The payload starts after the 32 header bytes, the key and the description. A
				// two-character description is 4 UTF-16 bytes, so the offset is 32 + 4096 + 4 =
				// 4132.
				outputBinaryWriter.Write(32 + randomHash.Length + descriptionBuffer.Length);//  [ 8] 4 - Offset to buffer
				outputBinaryWriter.Write(buffer.Length);									//  [12] 4 - Buffer size
				outputBinaryWriter.Write(Status);											//  [16] 4 - Status
				outputBinaryWriter.Write(ConvertToUnixTimestamp(EngineBaseCreationTime));	//  [20] 4 - Status creation date
				outputBinaryWriter.Write(0);												//  [24] 4 - Flags (reserved)
				outputBinaryWriter.Write(descriptionBuffer.Length);							//  [28] 4 - Length of the description
				outputBinaryWriter.Write(descriptionBuffer);								// Description
				outputBinaryWriter.Write(randomHash);										// Random hash

				// Payload byte i is XORed with key byte i % 4096, so byte 4096 reuses key byte 0.
				// The output payload has the same length as the input.
				for (var i = 0; i < buffer.Length; i++)
					outputBinaryWriter.Write((byte)(buffer[i] ^ randomHash[i % randomHash.Length]));

				outputMemoryStream.Flush();
				return outputMemoryStream.ToArray();
			}
		}

		private static byte[] CreateRandomHash()
		{
			var hash = new byte[4096];
			using (var random = RandomNumberGenerator.Create())
			{
				random.GetBytes(hash);
			}

			return hash;
		}
		
		private static uint ConvertToUnixTimestamp(DateTime date)
		{
			var unixStart = new DateTime(1970, 1, 1, 0, 0, 0, 0);
			// Whole seconds since 1970-01-01 are truncated downward. For example, 1970-01-02
			// 00:00:01.5 gives 86401.
			return (uint) Math.Floor((date - unixStart).TotalSeconds);
		}
	}
}
