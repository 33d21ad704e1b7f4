/*
 * Implements IBackupReader with members that ignore their arguments and read nothing. Each call
 * builds and returns a new empty result: an empty page, a zero summary, an empty DataTable or an
 * empty id array.
 */
using System.Collections.Generic;
using System.Data;
using BackupServices.ClientFacade;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
    /// <summary>
    /// Provides null object implementation of IBackupReader interface.
    /// </summary>
    /// <remarks>
    /// Useful for unit testing.
    /// </remarks>
    public class NullBackupReader : IBackupReader
    {
        #region Implementation of IBackupReader

        /// <summary>
        /// 	<see cref="Lanrodex.Ui.Mmc.Backup.Model.IBackupReader.IdentityColumn"/>
        /// </summary>
        public IColumnDescriptor IdentityColumn
        {
            get
            {
                // A new NullColumnDescriptor is created on each get, so two reads do not return
                // the same instance.
                return new NullColumnDescriptor();
            }
        }

        /// <summary>
        /// 	<see cref="Lanrodex.Ui.Mmc.Backup.Model.IBackupReader.FetchPage"/>
        /// </summary>
        public FetchedDataPage FetchPage(int pageSize, int pageIndex, int pagesCount, IEnumerable<IFullyQualifiedFilter> filters, SortingRule orderBy)
        {
            // The parameterless constructor gives a page whose FetchedData is an empty array, so
            // callers see zero items rather than null.
            return new FetchedDataPage();
        }

        /// <summary>
        /// 	<see cref="Lanrodex.Ui.Mmc.Backup.Model.IBackupReader.GetBriefSummaryFor"/>
        /// </summary>
        public BriefCollectionSummary GetBriefSummaryFor(IEnumerable<IFullyQualifiedFilter> filters)
        {
            // Both counts are zero, so a caller that sizes its work from ObjectCount finds nothing
            // to do.
            return new BriefCollectionSummary { ObjectCount = 0, TotalSize = 0 };
        }

        /// <summary>
        /// <see cref="Lanrodex.Ui.Mmc.Backup.Model.IBackupReader.GetConsolidatedProperties(IEnumerable{int})"/>
        /// </summary>
        public DataTable GetConsolidatedProperties(IEnumerable<int> objectIDs)
        {
            return new DataTable();
        }

        /// <summary>
        /// Filter-based overload of GetConsolidatedProperties; like the id-based one, it returns a
        /// new table with no columns or rows.
        /// </summary>
        public DataTable GetConsolidatedProperties(IEnumerable<IFullyQualifiedFilter> filters)
        {
            return new DataTable();
        }

        /// <summary>
        /// <see cref="Lanrodex.Ui.Mmc.Backup.Model.IBackupReader.GetObjectProperties"/>
        /// </summary>
        public DataTable GetObjectProperties(int objectId, IEnumerable<IList<string>> columnGroups)
        {
            return new DataTable();
        }

        /// <summary>
        /// <see cref="Lanrodex.Ui.Mmc.Backup.Model.IBackupReader.GetFilteredObjectIds"/>
        /// </summary>
        public int[] GetFilteredObjectIds(IEnumerable<IFullyQualifiedFilter> filters)
        {
            // Returns a zero-length array rather than null, so callers can enumerate the result
            // directly.
            return new int[ 0 ];
        }
        #endregion
    }
}
