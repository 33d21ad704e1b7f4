namespace Enterprise.Scanning.Antivirus
{
	#region using directives

	using System;

	using Common.Utilities;

	using global::Scanning.Antivirus.Engine.Interop;

	#endregion

	/// <summary>
	/// Counters of scan outcomes. The type is serializable so that it can be passed across
	/// boundaries.
	/// </summary>
	[Serializable]
	public sealed class ScanStatistics
	{
		#region Automatic Properties (5)

		public Int32 CorruptedCount
		{
			get;
			set;
		}

		public Int32 CurableCount
		{
			get;
			set;
		}

		public Int32 NonCurableCount
		{
			get;
			set;
		}

		public Int32 PasswordProtectedCount
		{
			get;
			set;
		}

		public Int32 SuspiciousCount
		{
			get;
			set;
		}

		#endregion Automatic Properties
	}


	/// <summary>
	/// Each member maps onto the engine's scan result through its mapping attribute, and the
	/// numeric values are fixed.
	/// </summary>
	[EnumMappingType(typeof(ScanResult))]
	public enum AntivirusScanResult
	{
		/// <summary>
		/// Scan result -- the scanned object is clean.
		/// </summary>
		[EnumMapping(ScanResult.Clean)]
		Clean = 0,
		/// <summary>
		/// Scan result -- the scanned object is infected.
		/// </summary>
		[EnumMapping(ScanResult.Infected)]
		Infected = 1,
		/// <summary>
		/// Scan result -- the scanned object is disinfected.
		/// </summary>
		[EnumMapping(ScanResult.Disinfected)]
		Disinfected = 2,
		/// <summary>
		/// Scan result -- the scanned object is suspicious.
		/// </summary>
		[EnumMapping(ScanResult.Suspicious)]
		Suspicious = 3,
		/// <summary>
		/// Scan result -- the object has not been scanned.
		/// </summary>
		[EnumMapping(ScanResult.Nonscanned)]
		Nonscanned = 4,
		/// <summary>
		/// Scan result -- the object is corrupted.
		/// </summary>
		[EnumMapping(ScanResult.Corrupted)]
		Corrupted = 5,
		/// <summary>
		/// Scan result -- the access to the object is denied.
		/// </summary>
		[EnumMapping(ScanResult.AccessDenied)]
		AccessDenied = 6,
		/// <summary>
		/// Scan result -- an objrct scan is canceled.
		/// </summary>
		[EnumMapping(ScanResult.Canceled)]
		Canceled = 7,
		/// <summary>
		/// Scan result -- critical error occured.
		/// </summary>
		[EnumMapping(ScanResult.Failure)]
		Failure = 8,
		/// <summary>
		/// Scan result -- an object scan was skipped.
		/// </summary>
		[EnumMapping(ScanResult.Skipped)]
		Skipped = 9,
		/// <summary>
		/// Scan result -- the object is password protected.
		/// </summary>
		[EnumMapping(ScanResult.PasswordProtected)]
		PasswordProtected = 10,
		/// <summary>
		/// TimedOut, LicenseViolation and BasesCorrupted have no mapping attribute, so they have no
		/// engine counterpart through the mapping.
		/// </summary>
		TimedOut = 11,
		LicenseViolation = 12,
		BasesCorrupted = 13,
	}
}
