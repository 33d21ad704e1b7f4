/*
 * Contract for expanding a template's placeholders with values from a provider.
 */
namespace Enterprise.Notifications.Transformation
{
	public interface ITemplateTransformator
	{
		string Transform(string templateText, IEntityValueProvider valueProvider);
	}
}
