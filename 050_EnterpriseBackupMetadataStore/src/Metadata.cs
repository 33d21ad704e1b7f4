/*
 * Holds one metadata record: its id, the instance it belongs to and its raw XML, with a copy
 * constructor that copies all three.
 */
using Enterprise.Common;
using System;

namespace Enterprise.Backup.MetadataStore
{
    public class Metadata
    {
        #region Properties

        public int MetadataId { get; set; }

        public Guid InstanceId { get; set; }

        public string Xml { get; set; }
        #endregion

        #region Constructors

        public Metadata()
        {
            // A new record starts with id -1 and an empty rather than null Xml.
            MetadataId = -1;
            Xml = string.Empty;
        }

        public Metadata(Metadata metadata)
        {
            // The returned value is discarded; the call only rejects a null source.
            Guard.GetNotNull(metadata, "metadata");

            MetadataId = metadata.MetadataId;
            Xml = metadata.Xml;
            InstanceId = metadata.InstanceId;
        }

        #endregion
    }

}
