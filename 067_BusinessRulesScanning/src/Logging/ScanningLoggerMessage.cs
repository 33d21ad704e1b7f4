using System;

namespace BusinessRules.Scanning.Logging
{
	/// <summary>
	/// One row of the message processing log (CSV): a column per property.
	/// </summary>
	public class ScanningLoggerMessage
	{
		public DateTime Time { get; set; }
		public string Component { get; set; }
		public string From { get; set; }
		public string To { get; set; }
		public string Subject { get; set; }
		public string Verdict { get; set; }
		public string Action { get; set; }
		public DateTime DatabaseDate { get; set; }
	}
}
