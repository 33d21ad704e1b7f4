/*
 * Write side of the container: binds an identifier and a type to the provider that supplies that
 * object.
 */
using Enterprise.LiteContainer.ObjectProviders;

namespace Enterprise.LiteContainer
{
	public interface ILiteContainerRegistrar
	{
		void Register(string objectIdentifier, System.Type objectType, IObjectProvider objectProvider, bool registerNew);
	}
}
