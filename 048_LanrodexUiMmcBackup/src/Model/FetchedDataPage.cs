/*
 * Wraps the array of typed quarantine metadata returned for one fetched page, holding an empty
 * array when it is built without data.
 */
using BackupServices.ClientFacade;
using QuarantineBackupMetadata = BackupServices.ClientFacade.QuarantineBackupMetadata;
using Enterprise.Common;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
    /// <summary>
    /// Представляет данные, полученные на бекенде.
    /// </summary>
    public sealed class FetchedDataPage
    {
        #region .ctor

        public FetchedDataPage()
        {
            // An empty array rather than null lets callers read FetchedData.Length without a null
            // check.
            FetchedData = new QuarantineBackupMetadata.TypedQuarantineMetadata [ 0 ];
        }

        public FetchedDataPage( QuarantineBackupMetadata.TypedQuarantineMetadata[] objectData )
        {
            Guard.CheckNotNull( objectData, "objectData" );
            
            FetchedData = objectData;
        }
        #endregion    
        #region Properties

        /// <summary>
        /// Получает массив позиций бэкапа, полученных от бэкенда. 
        /// </summary>
        public QuarantineBackupMetadata.TypedQuarantineMetadata[ ] FetchedData
        {
            get;
            private set;
        }
        #endregion
        #region Public methods    

        /// <summary>
        /// Created copy of this object.
        /// </summary>
        public FetchedDataPage Copy( )
        {
            // Only the wrapper is new: the copy holds the same array reference, so changes to
            // array elements show through both objects.
            return new FetchedDataPage( FetchedData );
        }
        #endregion
    }
}
