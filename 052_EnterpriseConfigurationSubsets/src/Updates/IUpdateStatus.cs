/*
 * Last update outcome: nullable issue and update dates, a result code and a description. Status
 * defaults to NoUpdatePerformed.
 */
using System;


namespace Enterprise.Configuration.Subsets.Updates
{
    public interface IUpdateStatus
    {
        DateTime? IssueDate { get; set; }

        DateTime? DateOfLastUpdate { get; set; }

        ResultCode? ResultCode { get; set; }

        string StatusDescription { get; set; }

        [DefaultPropertyValue(LastUpdateState.NoUpdatePerformed)]
        LastUpdateState Status { get; set; }
    }
}
