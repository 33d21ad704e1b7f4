/* Stand-in for CLUSAPI.DLL on this host: GetNodeClusterState, which ClusterAwareness (030) asks
 * before any other cluster call. This host has no Windows cluster service, so the local node is
 * reported as not installed (ClusterStateNotInstalled); the callers then take their own
 * not-clustered paths and call nothing else here. */
#include <stddef.h>
#include <stdint.h>

#define ERROR_SUCCESS 0u
#define ERROR_INVALID_PARAMETER 87u
#define CLUSTER_STATE_NOT_INSTALLED 0

uint32_t GetNodeClusterState(const void *node_name, int32_t *cluster_state)
{
    (void)node_name;
    if (cluster_state == NULL)
        return ERROR_INVALID_PARAMETER;
    *cluster_state = CLUSTER_STATE_NOT_INSTALLED;
    return ERROR_SUCCESS;
}
