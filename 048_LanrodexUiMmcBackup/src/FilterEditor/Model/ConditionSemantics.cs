/*
 * Names five condition kinds: strict equality, interval, enumeration, lexical and unknown.
 */
namespace Lanrodex.Ui.Mmc.Backup.FilterEditor.Model
{
	public enum ConditionSemantics
	{
		StrictEquality,
		Interval,
		Enumeration,
		Lexical,
		Unknown
	}
}
