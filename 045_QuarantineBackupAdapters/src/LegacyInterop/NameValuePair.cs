/*
 * A name with an untyped value, the form in which brief statistics are returned.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public struct NameValuePair
	{
		public string Name;
		public object Value;
	}
}
