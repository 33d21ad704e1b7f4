/*
 * A property filter with settable, untyped minimum and maximum values.
 */
namespace Lanrodex.Ui.Mmc.Backup.FilterEditor.Model
{
	public interface IIntervalPropertyFilter : IPropertyFilter
	{
		object MinValue
		{
			get;
			set;
		}

		object MaxValue
		{
			get;
			set;
		}
	}
}
