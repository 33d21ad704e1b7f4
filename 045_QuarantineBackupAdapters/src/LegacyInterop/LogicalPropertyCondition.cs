/*
 * One filter condition on a named property: its kind, exact, listed or bounding values, and
 * equality and exclusion flags held as short integers.
 */
namespace QuarantineBackup.Adapters.LegacyInterop
{
	public class LogicalPropertyCondition
	{
		public FilterConditionType ConditionType;
		public short Equality;
		public object ExactValue;
		public short ExcludeMaxValue;
		public short ExcludeMinValue;
		public object[] ListedValues;
		public object MaxValue;
		public object MinValue;
		public string PropertyName;
	}
}
