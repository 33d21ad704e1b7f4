/*
 * Keeps licensing data as raw bytes in a cluster-stored subset. One ObservableList<byte> field
 * backs both the interface's IList<byte> view and a public byte array view.
 */
namespace Enterprise.Configuration.Subsets.Licensing
{
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;                
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Subsets.Licensing;
    using System.Collections.Generic;

    [PersistenceGenerated]
    [ClusterStored]
    public class LicensingDataSubset : ILicensingDataSubset 
    {
        private System.Action SubsetAction;
        
        IList<byte> ILicensingDataSubset.RawData
        {
            get
            {
                return _RawData;
            }
            set
            {
                // The interface setter accepts only an ObservableList<byte>. The cast below
                // rejects any other non-null IList<byte>, such as a byte array passed as an IList.
                CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Persistence.ObservableList<byte>));
                _RawData = ((ObservableList<byte>)(value));
                if (SubsetAction != null) 
                {
                    CodeGenerationHelper.SetActionOnModify(_RawData, SubsetAction);
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "RawData");
            }
        }
        private ObservableList<byte> _RawData;
        
        public virtual byte[] RawData
        {
            get
            {
                return ((byte[])(CodeGenerationHelper.ToArray<byte>(_RawData)));
            }
            set
            {
                // The array goes through ToList with the callback rather than being stored
                // directly, so the field stays an ObservableList<byte>. No ValidateProperty call
                // is made here.
                _RawData = ((ObservableList<byte>)(CodeGenerationHelper.ToList<byte>(typeof(Enterprise.Configuration.Persistence.ObservableList<byte>), value, SubsetAction)));
            }
        }
    }
}
