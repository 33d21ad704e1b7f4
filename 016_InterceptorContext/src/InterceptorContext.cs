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
		AddresseeWhiteListed,

		/// <summary>
		/// The message was scanned.
		/// </summary>
		[Description("ok")]
		Ok,

		/// <summary>
		/// Protection is switched off; the message passed unscanned.
		/// </summary>
		[Description("success")]
		Success,

		/// <summary>
		/// The recipient address is excluded from scanning.
		/// </summary>
		[Description("excluded address")]
		ExcludedAddress,

		/// <summary>
		/// The message is already rated as not spam.
		/// </summary>
		[Description("blocked by whitelist")]
		BlockedByWhitelist,

		/// <summary>
		/// The connection comes from a trusted IP address.
		/// </summary>
		[Description("blocked by connection ip address")]
		BlockedByConnectionIpAddress,

		/// <summary>
		/// The only recipient is the postmaster.
		/// </summary>
		[Description("blocked by postmaster address exception")]
		BlockedByPostmasterAddressException,

		/// <summary>
		/// The message exceeds the maximum size to scan.
		/// </summary>
		[Description("message too big")]
		MessageTooBigException,

		/// <summary>
		/// The scan timed out.
		/// </summary>
		[Description("scan timeout")]
		ScanTimeOut,

		/// <summary>
		/// The licence is not functional.
		/// </summary>
		[Description("not licensed")]
		NotLicensed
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
