/*
 * Constant and identity functions that return true, false, the negation or the argument unchanged,
 * for use where a delegate or method group is required.
 */
namespace Enterprise.Common
{
	public sealed class Functions
	{
		public static bool GetTrue()
		{
			return true;
		}

		public static bool GetTrue<T>(T param)
		{
			return true;
		}

		public static bool GetFalse()
		{
			return false;
		}

		public static bool GetFalse<T>(T param)
		{
			return false;
		}

		public static bool GetInverted(bool param)
		{
			return !param;
		}

		public static T GetSelf<T>(T param)
		{
			return param;
		}
	}
}
