/*
 * Contract with one method that returns a cluster name as a string.
 */
namespace ClusterAwareness.Interfaces {
    public interface IClusterNameGetter {
        string GetClusterName();
    }
}
