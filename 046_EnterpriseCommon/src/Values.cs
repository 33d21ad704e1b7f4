namespace Enterprise.Common
{
	/// <summary>
	/// Packs values for one AdvancedGuard.CheckValuesNotNull call, as AdvancedGuard.MakeEntry does.
	/// </summary>
	public static class Values
	{
		public static object[] Create(params object[] values)
		{
			return AdvancedGuard.MakeEntry(values);
		}
	}
}
