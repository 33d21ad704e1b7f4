using System;
using System.Runtime.InteropServices;
using BackupServices.ClientFacade;
using Enterprise.Common.Interop;

namespace BackupServices.ClientFacade
{
    /// <summary>
    /// COM facade for browsing backup objects with filters, sorting and paging; culture names
    /// select the language of returned text.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("015D53EA-79EA-4BC8-93C5-76C9C503E923")]
    public interface IBackupPresentation : IDisposable
    {
        /// <summary>
        /// Gets the detailed statistics for backup objects that pass the filter.
        /// </summary>
        /// <param name="cultureName">
        ///     Name of the client's culture, used for formatting textual information into
        ///     this client's language.
        /// </param>
        /// <param name="conditions"></param>
        /// <returns>Backup objects statistics.</returns>
        string GetDetailedStatisticsForObjects(string cultureName, BackupPropertyCondition[] conditions);

        /// <summary>
        /// Gets the brief summary for backup objects collection.
        /// </summary>
        /// <param name="cultureName">
        ///     Name of the client's culture, used for formatting textual information into
        ///     this client's language.
        /// </param>
        /// <param name="conditions"></param>
        /// <returns><see cref="BriefCollectionSummary"/> for backup objects collection.</returns>
        BriefCollectionSummary GetBriefCollectionSummary(string cultureName, BackupPropertyCondition[] conditions);

        /// <summary>
        /// Retrieves a single page from data-bound collection of backup objects.
        /// </summary>
        /// <param name="cultureName">
        ///     Name of the client's culture, used for formatting textual information into
        ///     this client's language.
        /// </param>
        /// <param name="pageSize">
        ///     The size of a single page in data items.
        ///     In order to request "last" or "first" pages, pass zero value.
        /// </param>
        /// <param name="pageIndex">
        ///     Zero-based page number to fetch.
        ///     To request "last" or "first" pages, pass zero value.
        ///     To request "last" page, pass zero value to the
        ///     <param name="pageIndex"/> parameter.
        /// </param>
        /// <param name="pagesCount">
        ///     The total number of pages for all collection.
        ///     To request "first" page, pass zero value to the
        ///     <param name="pageIndex"/> parameter.
        /// </param>
        /// <param name="conditions"></param>
        /// <param name="orderBy">Sorting specification rule.</param>
        /// <returns>An instance of backup objects data page class.</returns>
        BackupDataPage FetchPage(string cultureName, int pageSize, int pageIndex,
            int pagesCount, BackupPropertyCondition[] conditions, SortingRule orderBy);

        /// <summary>
        /// Gets object IDs for backup objects that pass the filter.
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns>IDs of the backup objects.</returns>
        int[] GetObjectIdsInFilter(BackupPropertyCondition[] conditions);

        /// <summary>
        /// Returns stream with requested backup object.
        /// </summary>
        /// <param name="cultureName">culture id</param>
        /// <param name="objectId">Backup object identifier.</param>
        /// <returns>Stream with requested object.</returns>
        IStream GetObjectStream(string cultureName, long objectId);
    }
}
