/*
 * Holds the column name strings for the metadata id, raw XML and installation id as static
 * readonly fields.
 */
namespace Enterprise.Backup.MetadataStore
{
	public static class MetadataColumnNames
	{
		#region Declarations

		public static readonly string MetadataId = "MetadataId";
		public static readonly string RawXml = "RawXml";
		public static readonly string InstallationId = "InstallationId";

		#endregion
	}
}
