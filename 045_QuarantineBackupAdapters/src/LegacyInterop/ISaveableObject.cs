/*
 * An object filled with name-keyed values and a store object, then saved.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public interface ISaveableObject
	{
		object this[string Name] { get; set; }

		object ObjectInStore { get; set; }

		void Save();
	}
}
