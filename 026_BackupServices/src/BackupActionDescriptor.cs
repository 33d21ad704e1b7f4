using Enterprise.Common;

namespace BackupServices
{
	public struct BackupActionDescriptor
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="T:BackupActionDescriptor"/> struct.
		/// </summary>
		public BackupActionDescriptor(string id)
			: this()
		{
			// The id must be non-empty, so a default-constructed descriptor is the only way to get
			// an empty Id.
			Guard.CheckNotEmpty(id, "id");
			Id = id;
		}

		public string Id { get; private set; }
	}
}
