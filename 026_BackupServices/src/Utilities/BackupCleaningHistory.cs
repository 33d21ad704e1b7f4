/*
 * Running totals of objects deleted, disk space freed and time elapsed during cleaning.
 */
using System;

namespace BackupServices.Utilities
{
	public struct BackupCleaningHistory
	{
		public ulong DeleteCount { get; set; }
		public ulong FreedSpaceOnDisk { get; set; }
		public TimeSpan Duration { get; set; }
	}
}
