/*
 * Declares the delegate type for handlers that receive a sender and NotifyEventArgs.
 */
namespace ClusterAwareness {
    public delegate void NotifyEventHandler(object sender, NotifyEventArgs e);
}
