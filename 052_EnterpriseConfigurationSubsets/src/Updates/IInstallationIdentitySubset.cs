/*
 * File-stored installation identifier as a Guid, with no default.
 */
using System;
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.Updates
{
    [FileStored]
    public interface IInstallationIdentitySubset
    {
        Guid InstallationIdentifier { get; set; }
    }
}
