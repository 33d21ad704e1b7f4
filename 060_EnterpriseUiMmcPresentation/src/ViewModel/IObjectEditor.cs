/*
 * Edits a model and returns a bool; because it is contravariant in TModel, an editor for a base
 * type can stand in for derived types.
 */
namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
	public interface IObjectEditor < in TModel > where TModel : class
	{
		bool Edit ( TModel model );
	} //IObjectEditor
} //ns
