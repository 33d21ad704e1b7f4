namespace Enterprise.Common
{
	/// <summary>
	/// Empty handlers, e.g. an event initialized with Actions.DoNothing so it never needs a null
	/// check before it is raised.
	/// </summary>
	public static class Actions
	{
		public static void DoNothing()
		{
		}

		public static void DoNothing<T>(T argument)
		{
		}

		public static void DoNothing<T1, T2>(T1 argument1, T2 argument2)
		{
		}

		public static void DoNothing<T1, T2, T3>(T1 argument1, T2 argument2, T3 argument3)
		{
		}
	}
}
