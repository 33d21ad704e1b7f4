/*
 * Declares metadata validation that returns a list of messages as strings.
 */
using System.Collections.Generic;

namespace Enterprise.Backup.MetadataStore.Internal.MetadataValidation
{
    internal interface IMetadataValidator
    {
        IList<string> ValidateMetadata(Metadata metadata);
    }
}
