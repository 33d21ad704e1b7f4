namespace BusinessRules.Antivirus
{
	/// <summary>
	/// How the antivirus processor spends time on a message.
	/// </summary>
	public class AntivirusPerformanceSettings
	{
		/// <summary>
		/// A message already scanned with the same bases is not scanned again.
		/// </summary>
		public bool SkipRepeatedScanning { get; set; }

		public int TimeoutInSeconds { get; set; }
	}
}
