/*
 * Contract for resolving named entities to string values, with an availability check.
 */
namespace Enterprise.Notifications
{
	public interface IEntityValueProvider
	{
		bool CanGetValue(string entityName);

		string GetValue(string entityName);
	}
}
