namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq.Expressions;
    using Enterprise.Common;
    using Enterprise.Common.Localizing;
    using Enterprise.Ui.Mmc.Presentation.Commands;

    /// <summary>
    /// Provides navigation between pages.
    /// </summary>
    public sealed class PageNavigatorViewModel : 
        HideableAndDisableableViewModel, 
        IDataErrorInfo
    {
        private readonly IResourceProvider _resourceProvider;

        private int _pageSize;

        private int _itemCount;

        private int _currentPage = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="PageNavigatorViewModel"/> class.
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <exception cref="ArgumentNullException">resourceProvider</exception>
        public PageNavigatorViewModel(IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider);

            _resourceProvider = resourceProvider;
            // CurrentPageChanged is seeded with the property-changed notifier and has no DoNothing
            // default. This makes it non-null, so the setter can invoke it without a check.
            CurrentPageChanged = OnCurrentPageChanged;
            SetupNavigationCommands();
        }

        /// <summary>
        /// Occurs when <see cref="ActualPageSize"/> is changed.
        /// </summary>
        public event Action ActualPageSizeChanged = Actions.DoNothing;

        /// <summary>
        /// Occurs when <see cref="CurrentPage"/> is changed.
        /// </summary>
        public event Action CurrentPageChanged;

        /// <summary>
        /// Gets the total number of pages.
        /// </summary>
        public int TotalPages
        {
            get
            {
                // A page size of 0 or less is treated as 1 so the division cannot be by zero. For
                // example, 25 items with page size 10 gives Ceiling(2.5) = 3 pages.
                var actualPageSize = _pageSize <= 0 ? 1 : _pageSize;
                return (int)Math.Ceiling((double)_itemCount / (double)actualPageSize);
            }
        }

        /// <summary>
        /// Gets the position of the first element that should be visible.
        /// </summary>
        public int FirstVisibleElement
        {
            get
            {
                // This is 1-based. Page 2 with size 10 starts at element 11.
                return ((CurrentPage - 1) * ActualPageSize) + 1;
            }
        }

        /// <summary>
        /// Gets the position of the last element that should be visible.
        /// </summary>
        public int LastVisibleElement
        {
            get
            {
                // This is clamped to ItemCount on the last page. With 25 items, page 3 of size 10
                // shows elements 21 to 25.
                return Math.Min(FirstVisibleElement + ActualPageSize - 1, _itemCount);
            }
        }

        /// <summary>
        /// Gets or sets the size of the page.
        /// </summary>
        /// <value>
        /// Value must be non-negative, otherwise an <see cref="ArgumentException"/>
        /// is raised when setting it.
        /// </value>
        public int ActualPageSize
        {
            get
            {
                return _pageSize;
            }

            set
            {
                Guard.ArgumentInRange(value, "ActualPageSize", 0, int.MaxValue);

                if (_pageSize != value)
                {
                    _pageSize = value;

                    this.InvokePropertyChanged(() => ActualPageSize);

                    // TotalPages is recomputed and CurrentPage is clamped before listeners hear
                    // about the new size. That way Refresh always reads a page that exists.
                    UpdateTotalPagesAndCurrentPage();

                    ActualPageSizeChanged();

                    ReportChangedItemCountAndVisibleElements();
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of items that this instance is managing paging for.
        /// </summary>
        /// <value>Must be non-negative, otherwise an <see cref="ArgumentOutOfRangeException"/> is thrown.</value>
        public int ItemCount
        {
            get
            {
                return _itemCount;
            }

            set
            {
                Guard.ArgumentInRange(value, "ItemCount", 0, int.MaxValue);

                if (_itemCount != value)
                {
                    _itemCount = value;

                    UpdateTotalPagesAndCurrentPage();

                    ReportChangedItemCountAndVisibleElements();
                }
            }
        }

        /// <summary>
        /// Gets or sets the currently displayed page.
        /// </summary>
        /// <value>Page is always within valid page range (from 1 to <see cref="TotalPages"/>.</value>
        public int CurrentPage
        {
            get
            {
                // With no items there are no pages, so page 1 is reported. This keeps
                // FirstVisibleElement and the Take offset from going negative.
                if (!IsValidState)
                {
                    return 1;
                }

                return _currentPage;
            }

            set
            {
                // Sets are ignored while there are no pages. Otherwise the value is clamped to the
                // range 1 to TotalPages, so navigation past either end lands on the first or last
                // page.
                if (IsValidState && value != _currentPage)
                {
                    _currentPage = CoercePageNumber(value);

                    CurrentPageChanged();

                    ReportChangedItemCountAndVisibleElements();
                }
            }
        }

        /// <summary>
        /// Gets a formatted string describing where we are in navigation.
        /// </summary>
        public string Information
        {
            get
            {
                // With no items, the information text shows a page size of 0 instead of the
                // configured one.
                int pageSize = ItemCount == default(int) ? 0 : ActualPageSize;
                return string.Format(EnterpriseResourcesStringsResourceProviderHelper.GetString_PageableViewModel_Information(_resourceProvider), TotalPages, pageSize);
            }
        }

        /// <summary>
        /// Gets a command that navigates to the first page managed by this <see cref="PageNavigatorViewModel"/>.
        /// </summary>
        public CommandSkeleton GoToFirstPageCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a command that navigates to the next page managed by this <see cref="PageNavigatorViewModel"/>.
        /// </summary>
        public CommandSkeleton GoToNextPageCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a command that navigates to the previous page managed by this <see cref="PageNavigatorViewModel"/>.
        /// </summary>
        public CommandSkeleton GoToPreviousPageCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets a command that navigates to the last page managed by this <see cref="PageNavigatorViewModel"/>.
        /// </summary>
        public CommandSkeleton GoToLastPageCommand
        {
            get;
            private set;
        }

        #region IDataErrorInfo Members

        string IDataErrorInfo.Error
        {
            get
            {
                return string.Empty;
            }
        }

        string IDataErrorInfo.this[string columnName]
        {
            get
            {
                if (columnName == "CurrentPage")
                {
                    if (CurrentPage < 0)
                    {
                        return  EnterpriseResourcesStringsResourceProviderHelper.GetString_Backup_CurrentPageShouldNotBeNegative(_resourceProvider);
                    }

                    // The upper-bound message applies only when pages exist. With no items, any
                    // non-negative page passes validation.
                    if (TotalPages > 0)
                    {
                        if (CurrentPage == 0 || CurrentPage > TotalPages)
                        {
                            return string.Format(EnterpriseResourcesStringsResourceProviderHelper.GetString_Backup_CurrentPageShouldBeBetween(_resourceProvider), TotalPages);
                        }
                    }
                }

                return string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Processes the specific <paramref name="commandType"/> command for navigating between pages.
        /// </summary>
        /// <param name="commandType">Type of the command.</param>
        /// <exception cref="InvalidEnumValueException">When <paramref name="commandType"/> specifies unsupported enum value.</exception>
        public void ProcessPageNavigationCommand(PageNavigationType commandType)
        {
            switch (commandType)
            {
                case PageNavigationType.FirstPage:
                    NavigateToPage(pageIndex: 0, origin: SeekOrigin.Begin);
                    break;
                case PageNavigationType.NextPage:
                    NavigateToPage(pageIndex: 1, origin: SeekOrigin.Current);
                    break;
                case PageNavigationType.PreviousPage:
                    NavigateToPage(pageIndex: -1, origin: SeekOrigin.Current);
                    break;
                case PageNavigationType.LastPage:
                    NavigateToPage(pageIndex: 0, origin: SeekOrigin.End);
                    break;
                case PageNavigationType.None:
                    break;
                default:
                    throw new InvalidEnumValueException(commandType);
            }
        }

        private bool IsValidState
        {
            get
            {
                return TotalPages > 0;
            }
        }

        private int CoercePageNumber(int pageNumber)
        {
            if (pageNumber < 1)
            {
                return 1;
            }

            if (pageNumber > TotalPages)
            {
                return TotalPages;
            }

            return pageNumber;
        }

        private void UpdateTotalPagesAndCurrentPage()
        {
            this.InvokePropertyChanged(() => TotalPages);
            // Shrinking the item count or growing the page size can leave the current page past
            // the end. It is pulled back to the last page, or to 1 when there are none.
            if (CurrentPage > TotalPages)
            {
                CurrentPage = Math.Max(1, TotalPages);
            }
        }

        private void OnCurrentPageChanged()
        {
            this.InvokePropertyChanged(() => CurrentPage);
        }

        private void ReportChangedItemCountAndVisibleElements()
        {
            this.InvokePropertyChanged(() => ItemCount);
            this.InvokePropertyChanged(() => FirstVisibleElement);
            this.InvokePropertyChanged(() => LastVisibleElement);
            this.InvokePropertyChanged(() => Information);

            // The can-execute state of all four commands depends on CurrentPage and TotalPages.
            // Each of them must be re-queried after any change.
            CommandSkeleton[] commands =
                {
                    GoToFirstPageCommand, GoToNextPageCommand, GoToPreviousPageCommand, GoToLastPageCommand
                };
            foreach (var command in commands)
            {
                command.RaiseCanExecuteChanged();
            }
        }

        private bool CanNavigateToPage(int pageIndex, SeekOrigin origin)
        {
            int navigateToPageIndex = CalculatePageIndex(pageIndex, origin);
            // A target is allowed only when it differs from the current page and lies within 1 to
            // TotalPages. On page 1, First and Previous are disabled; on the last page, Next and
            // Last are disabled.
            return CurrentPage != navigateToPageIndex && 0 < navigateToPageIndex && navigateToPageIndex <= TotalPages;
        }

        private void NavigateToPage(int pageIndex, SeekOrigin origin)
        {
            CurrentPage = CalculatePageIndex(pageIndex, origin);
        }

        private int CalculatePageIndex(int pageIndex, SeekOrigin origin)
        {
            int originIndex = GetIndexOfOrigin(origin);

            // The result is a 1-based page number. For example, Begin+0 gives 1, Current+1 gives
            // the next page, and End+0 gives TotalPages.
            return pageIndex + originIndex;
        }

        private int GetIndexOfOrigin(SeekOrigin origin)
        {
            switch (origin)
            {
                case SeekOrigin.Begin:
                    return 1;
                case SeekOrigin.Current:
                    return CurrentPage;
                case SeekOrigin.End:
                    return TotalPages;
                default:
                    throw new ArgumentException($"Invalid value for argument {nameof(SeekOrigin)} argument: {origin}");
            }
        }

        private void SetupNavigationCommands()
        {
            GoToFirstPageCommand = new CommandSkeleton(
               () => ProcessPageNavigationCommand(PageNavigationType.FirstPage),
               () => CanNavigateToPage(0, SeekOrigin.Begin));

            GoToNextPageCommand = new CommandSkeleton(
               () => ProcessPageNavigationCommand(PageNavigationType.NextPage),
               () => CanNavigateToPage(1, SeekOrigin.Current));

            GoToPreviousPageCommand = new CommandSkeleton(
               () => ProcessPageNavigationCommand(PageNavigationType.PreviousPage),
               () => CanNavigateToPage(-1, SeekOrigin.Current));

            GoToLastPageCommand = new CommandSkeleton(
               () => ProcessPageNavigationCommand(PageNavigationType.LastPage),
               () => CanNavigateToPage(0, SeekOrigin.End));
        }
    }
}
