namespace BusinessRules.Antivirus
{
	/// <summary>
	/// Which antivirus protection a statistics record comes from (its Source field).
	/// </summary>
	public enum AntivirusStatisticsElementSource
	{
		Transport = 0,
		Mailbox = 1
	}
}
