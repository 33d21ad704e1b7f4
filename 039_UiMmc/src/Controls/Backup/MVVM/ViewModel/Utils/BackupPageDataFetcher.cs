using System.Collections.Generic;
using System.Linq;

using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;
using Lanrodex.Ui.Mmc.Backup.Model;

using BackupServices.ClientFacade;

using Enterprise.Common;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils
{
    /// <summary>
    /// Класс - получатель данных пейджинга. На основе переданных "аспектных" и "пользовательских" условий запрашивает страницу данных
    /// </summary>
    public sealed class BackupPageDataFetcher
    {
        /// <summary>
        /// Конструктор для инициализации выходных объектов
        /// </summary>
        public BackupPageDataFetcher()
        {
            // Starts with an empty page, so PageObjects is never null before the first Fetch. The
            // two summaries stay unset until Fetch runs.
            PageObjects = new FetchedDataPage();
        }

        /// <summary>
        /// Объект, предоставляющий доступ к странице данных
        /// </summary>
        public FetchedDataPage PageObjects { get; private set; }
        /// <summary>
        /// Сводка информации о количестве фильтруемых "аспектным" фильтром объектов
        /// </summary>
        public BriefCollectionSummary AspectFiltersSummary { get; private set; }
        /// <summary>
        /// Сводка информации о количестве фильтруемых "пользовательскими" фильтрами объектов
        /// </summary>
        public BriefCollectionSummary? UserFiltersSummary { get; private set; }

        /// <summary>
        /// Операция запроса данных по переданным условиям
        /// </summary>
        /// <param name="backupReader">Объект, предоставляющий доступ к данным пейджинга</param>
        /// <param name="pageIndex">Позиция страницы</param>
        /// <param name="pageSize">Размер страницы</param>
        /// <param name="pagesCount">Количество страниц</param>
        /// <param name="aspectFilters">Фильтр выборки данных, установленный текущим аспектом представления данных о квартиринге</param>
        /// <param name="userFilters">Фильтр выборки данных, установленный пользователем</param>
        /// <param name="orderBy">Правило сотртировки данных</param>
        public void Fetch(
            IBackupReader backupReader,
            int pageIndex,
            int pageSize,
            int pagesCount,
            IEnumerable<IFullyQualifiedFilter> aspectFilters,
            IEnumerable<IFullyQualifiedFilter> userFilters,
            SortingRule orderBy)
        {
            // Page arguments are passed through unchecked; any range limits are up to the reader.
            Guard.CheckNotNull(backupReader, "backupReader");
            Guard.CheckNotNull(aspectFilters, "aspectFilters");
            
            // Null user filters count as none, so the query runs with aspect filters alone.
            if (userFilters == null)
            {
                userFilters = Enumerable.Empty<IFullyQualifiedFilter>();
            }

            // Aspect filters come first, and the page is restricted by both sets together.
            IEnumerable<IFullyQualifiedFilter> filters = aspectFilters.Concat(userFilters);

            PageObjects = backupReader.FetchPage(pageSize, pageIndex, pagesCount, filters, orderBy);
            // The aspect summary counts objects under aspect filters only, giving the total the
            // user's filters are narrowing.
            AspectFiltersSummary = backupReader.GetBriefSummaryFor(aspectFilters);
            // The user summary counts the combined filters, not the user filters alone, and is
            // null when there are none. For example, 1000 objects may match the aspect while 40
            // also match the user filters.
            UserFiltersSummary = userFilters.Any() ? backupReader.GetBriefSummaryFor(filters) : new BriefCollectionSummary?();
        }
    }
}
