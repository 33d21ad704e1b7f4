/*
 * Contract for sending one notification whose content draws on entity values.
 */
namespace Enterprise.Notifications
{
	public interface INotifier
	{
		void Notify(IEntityValueProvider valueProvider);
	}
}
