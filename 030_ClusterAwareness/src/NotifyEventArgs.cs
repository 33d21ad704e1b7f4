/*
 * Carries the filter flag a notification port returned and the text in its buffer, as
 * NotificationPort passes them to NotifyEvent handlers.
 */
using ClusterAwareness.Win32Imports;


namespace ClusterAwareness
{
	/// <summary>
	/// Cluster event raised by a notification port.
	/// </summary>
	public class NotifyEventArgs : System.EventArgs
	{
		private readonly NotifyPort.Filter _filter;
		private readonly string _name;

		public NotifyEventArgs( NotifyPort.Filter filter, string name )
		{
			_filter = filter;
			_name = name;
		}

		public string Name
		{
			get { return _name; }
		}

		public NotifyPort.Filter Filter
		{
			get { return _filter; }
		}
	}
}
