/*
 * Exception that carries the numeric ID of a missing backup object and keeps it across
 * serialization under a fixed key. GetObjectData writes the ID and the protected constructor reads
 * it back, so both must use the same key name.
 */
using System;
using System.Runtime.Serialization;

namespace QuarantineBackup.Adapters.LegacyInterop
{
	[Serializable]
	public class MissingBackupObjectException : Exception
	{
		#region Constructors

		public MissingBackupObjectException()
		{

		}

		public MissingBackupObjectException(string message)
			: base(message)
		{

		}

		public MissingBackupObjectException(string message, Exception inner)
			: base(message, inner)
		{

		}

		/// <summary>
		/// This constructor passes no message, so Message is the base exception's default; only
		/// ObjectId is set.
		/// </summary>
		public MissingBackupObjectException(long objectId)
		{
			ObjectId = objectId;
		}
		#endregion

		#region Protected Constructors

		protected MissingBackupObjectException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// Throws if the serialized data has no entry under this key, for example data written
			// without it.
			ObjectId = info.GetInt64(ObjectIdInfoName);
		}

		#endregion

		#region Properties

		public long ObjectId { get; private set; }

		#endregion

		#region Public Methods

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue(ObjectIdInfoName, ObjectId);

			base.GetObjectData(info, context);
		}

		#endregion

		#region Private Fields

		private const string ObjectIdInfoName = "ObjectId";

		#endregion
	}
}
