/*
 * Bundles the dashboard's four parts. The full constructor copies the update statuses into an
 * array, so a lazy sequence runs once and later changes to the source do not show.
 */
using System.Collections.Generic;
using System.Linq;

namespace Common.Dashboard
{
    /// <summary>
    /// Everything the dashboard shows, serialized by the service and read back by the console.
    /// </summary>
    public class DashboardData
    {
        /// <summary>
        /// Leaves all four properties null.
        /// </summary>
        public DashboardData()
        {
        }

        public DashboardData(ProductDeploymentDetails deploymentDetails, LicensingDetails licensingDetails, IEnumerable<DatabaseUpdateStatus> databaseUpdateStatuses, StatisticsDetails statisticsDetails)
        {
            DeploymentDetails = deploymentDetails;
            LicensingDetails = licensingDetails;
            // A null sequence throws here.
            DatabaseUpdateStatuses = databaseUpdateStatuses.ToArray();
            StatisticsDetails = statisticsDetails;
        }

        public ProductDeploymentDetails DeploymentDetails { get; set; }

        public LicensingDetails LicensingDetails { get; set; }

        public DatabaseUpdateStatus[] DatabaseUpdateStatuses { get; set; }

        public StatisticsDetails StatisticsDetails { get; set; }
    }
}
