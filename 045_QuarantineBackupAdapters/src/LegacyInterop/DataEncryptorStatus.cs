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
		PasswordProtected,

		// The names the backup mailer (026) maps scan results to.
		ENCRYPT_INFECTED = Infected,
		ENCRYPT_DISINFECTED = Cured,
		ENCRYPT_SUSPICIOUS = Suspicious,
		ENCRYPT_PROTECTED = PasswordProtected
	}
}
