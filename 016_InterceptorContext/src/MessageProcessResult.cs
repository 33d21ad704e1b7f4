using System;
using System.Runtime.InteropServices;

namespace InterceptorContext
{
	/// <summary>
	/// A structure that is retured by the exchange handler and in turn
	/// also returned by the exchange transport agent
	/// </summary>
	[ComVisible(true), Guid("20DE56E8-06B6-454C-B9AB-BD156A1F6344")]
	public struct MessageProcessResult
	{
		/// <summary>
		/// The action the mail server applies to the message.
		/// </summary>
		public FilterAction Action;

		/// <summary>
		/// Properties returned to the mail server with the action.
		/// </summary>
		public MessagePropertySet Properties;
	}
}
