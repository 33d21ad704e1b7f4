using System;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
	/// <summary>
	/// Flags combine: 1|2|4 = 7 means both ends exist, left end included.
	/// </summary>
	[Flags]
	public enum ScalarIntervalTypes
	{
		Unknown = 0,
		LeftBoundaryExists = 1,
		LeftBoundaryIncluded = 2,
		RightBoundaryExists = 4,
		RightBoundaryIncluded = 8
	}
}
