namespace QuarantineBackup.Adapters.LegacyInterop
{
	/// <summary>
	/// Statuses reported by the data encrypter.
	/// </summary>
	public enum DataEncryptorStatus
	{
		Unknown,
		Infected,
		Warning,
		Suspicious,
		ByUser,
		FalseAlarm,
		Cured,
		Clean,
		PasswordProtected
	}
}
