using System.ComponentModel;

namespace InterceptorContext
{
	/// <summary>
	/// An enumeration defining possible statuses that may be sent to InterceptorContext.
	/// </summary>
	public enum InterceptorStatus
	{
		/// <summary>
		/// The enterprise plugin is not enabled
		/// </summary>
		[Description("protection disabled")]
		ProtectionDisabled,

		/// <summary>
		/// The license allows protection of only a certain amount of users.
		/// </summary>
		[Description("license violation")]
		LicenseViolation,

		/// <summary>
		/// Message scanning timeout has been reached.
		/// </summary>
		[Description("timeout expired")]
		TimeoutExpired,

		/// <summary>
		/// The size of message exceeds allowed size
		/// </summary>
		[Description("size exceeded")]
		SizeExceeded,

		/// <summary>
		/// Message scanning has completed successfully.
		/// </summary>
		[Description("scan successful")]
		ScanSuccessful,

		/// <summary>
		/// An unknown exception has ocured.
		/// </summary>
		[Description("fallback")]
		Fallback,

		/// <summary>
		/// The connection is trusted.
		/// </summary>
		[Description("trusted connection")]
		TrustedConnection,

		/// <summary>
		/// Internally-submitted e-mail.
		/// </summary>
		[Description("internally-submitted e-mail")]
		InternallySubmittedEmail,

		/// <summary>
		/// Addressee is white listed.
		/// </summary>
		[Description("addressee white listed")]
		AddresseeWhiteListed
	}

	/// <summary>
	/// Names the actions recorded in the log once a message has been handled; each member
	/// corresponds to one outcome applied to a message, passing, blocking or deleting it.
	/// </summary>
	public enum MessageHandlerLoggerEvents
	{
		/// <summary>
		/// The message was allowed through to its recipients.
		/// </summary>
		PassActionApplied,
		/// <summary>
		/// The message was held back rather than delivered.
		/// </summary>
		BlockActionApplied,
		/// <summary>
		/// The message was removed instead of being delivered or held.
		/// </summary>
		DeleteActionApplied
	}
}
