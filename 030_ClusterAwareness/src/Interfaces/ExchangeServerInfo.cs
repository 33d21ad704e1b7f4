using Enterprise.Common;

namespace ClusterAwareness.Interfaces
{
	/// <summary>
	/// Wraps information about the current Exchange server.
	/// </summary>
	public sealed class ExchangeServerInfo
	{
		private readonly string _exchangeServerName;
		private readonly ServerStatus _status;

		/// <summary>
		/// Standard constructor.
		/// </summary>
		/// <param name="exchangeServerName">The server virtual name or machine name.</param>
		/// <param name="status">Additional information about the type of Exchange cluster we are running on.</param>
		public ExchangeServerInfo( string exchangeServerName, ServerStatus status )
		{
			// Only null is rejected; an empty name is accepted.
			_exchangeServerName = Guard.GetNotNull( exchangeServerName, "exchangeServerName" );
			_status = status;
		}      

		/// <summary>
		/// Gets the server virtual name or machine name.
		/// </summary>
		public string ExchangeServerName
		{
			get { return _exchangeServerName; }
		}

		/// <summary>
		/// Gets the status of the Exchange server.
		/// </summary>
		public ServerStatus Status
		{
			get { return _status; }
		}
	}
}
