/*
 * Base of the property filters; its one member, TakeSnapshot, returns another IPropertyFilter.
 */
namespace Lanrodex.Ui.Mmc.Backup.FilterEditor.Model
{
	public interface IPropertyFilter
	{
		IPropertyFilter TakeSnapshot();
	}
}
