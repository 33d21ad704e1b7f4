/*
 * Two event delegates receiving DataEventArgs; the second also gives the sender a type.
 */
namespace Enterprise.Common
{
    public delegate void DataEventHandler<T>(object sender, DataEventArgs<T> args);
    public delegate void DataEventHandler<TSender, TData>(TSender sender, DataEventArgs<TData> data);
}
