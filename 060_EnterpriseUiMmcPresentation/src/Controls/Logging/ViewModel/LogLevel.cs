using System;
using Enterprise.Common.Localizing;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Logging.ViewModel
{
	/// <summary>
	/// Represents abstract logging levels available in the console.
	/// </summary>
	[CLSCompliant ( true )]
	public enum LogLevel
	{
		/// <summary>
		/// Each value maps to a localized string through its LocalizationId.
		/// </summary>
		[LocalizationId("Server_LogMinimum")]
		Minimal,
		[LocalizationId("Server_LogCustom")]
		Custom
	} //LogLevel
} //ns
