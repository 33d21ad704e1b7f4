/*
 * A property filter holding one settable value of any object type.
 */
namespace Lanrodex.Ui.Mmc.Backup.FilterEditor.Model
{
	public interface ISingleValuePropertyFilter : IPropertyFilter
	{
		object Value
		{
			get;
			set;
		}
	}
}
