/*
 * Exposes a readable and writable Model of type T.
 */
namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
	public interface IModelBased < T >
	{
		T Model { get; set; }
	} //IModelBased
} //ns
