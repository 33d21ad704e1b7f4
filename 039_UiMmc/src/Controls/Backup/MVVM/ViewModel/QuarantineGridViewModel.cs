#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using BackupServices.ClientFacade;
using QuarantineBackupMetadata = BackupServices.ClientFacade.QuarantineBackupMetadata;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Lanrodex.Ui.Mmc.Backup.ViewModel.ActionPane;

#endregion

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel
{
	/// <summary>
	/// Grid model for one page of quarantined backups: Items holds the whole page, VisibleItems the
	/// first VisibleRowsCount of them, plus sorting, selection and context actions.
	/// </summary>
	public class QuarantineGridViewModel : ViewModelBase
	{
		private const int MinimumVisibleRowsCount = 2;
		private int _visibleRowsCount = MinimumVisibleRowsCount;
		private ObservableCollection<QuarantineGridItemViewModel> _visibleItems;
		private bool _enabled = true;
		private bool _visible = true;
		private DataGridSelectionState _selectionState;
		private QuarantineGridItemViewModel[] _items = new QuarantineGridItemViewModel[0];
		private ReasonForRefresh _reasonForRefresh;

		public QuarantineGridViewModel(PageNavigatorViewModel pageNavigator, IResourceProvider resourceProvider)
		{
			AdvancedGuard.CheckValuesNotNull(pageNavigator, resourceProvider);

			CurrentSelection = new QuarantineBackupMetadata.TypedQuarantineMetadata[0];
			VisibleItems = new ObservableCollection<QuarantineGridItemViewModel>();
			ResourceProvider = resourceProvider;

			PageNavigationCommand = CreatePageNavigationCommand(pageNavigator);
		}

		public IResourceProvider ResourceProvider { get; private set; }

		public SortingRule? CurrentSortingRule { get; private set; }

		public bool Enabled
		{
			get
			{
				return _enabled;
			}
			set
			{
				_enabled = value;
				InvokePropertyChanged(() => Enabled);
			}
		}

		public bool Visible
		{
			get
			{
				return _visible;
			}
			set
			{
				_visible = value;
				InvokePropertyChanged(() => Visible);
			}
		}

		public QuarantineBackupMetadata.TypedQuarantineMetadata[] CurrentSelection { get; private set; }

		public ObservableCollection<QuarantineGridItemViewModel> VisibleItems
		{
			get
			{
				return _visibleItems;
			}
			set
			{
				_visibleItems = Guard.GetNotNull(value, "VisibleItems");
				InvokePropertyChanged(() => VisibleItems);
			}
		}

		public QuarantineGridItemViewModel[] Items
		{
			get
			{
				return _items;
			}
			set
			{
				Guard.CheckNotNull(value, "Items");
				// Clearing the visible rows and the selection before swapping the page keeps stale
				// rows and actions from the old page out of view.
				VisibleItems.Clear();
				OnCurrentSelectionChanged(new QuarantineBackupMetadata.TypedQuarantineMetadata[0]);
				_items = value;
				// Always true, since VisibleRowsCount is clamped to at least
				// MinimumVisibleRowsCount.
				if (_visibleRowsCount > 0)
				{
					SetupRowsVisibility(_visibleRowsCount);
				}
				// A refresh after "last row of last page" selects row int.MaxValue, which the grid
				// is expected to clamp to its last row; any other refresh selects the first row.
				SelectionState = ReasonForRefreshToDataGridSelectionStateMap[_reasonForRefresh];
				// The reason applies to one refresh only, so the next page load falls back to
				// selecting the first row.
				_reasonForRefresh = ReasonForRefresh.Usual;
			}
		}

		public IEnumerable<IBackupGridColumnProperties> ColumnProperties
		{
			get
			{
				return _columnProperties;
			}
			set
			{
				_columnProperties = Guard.GetNotNull(value, "ColumnProperties");
				OnPropertiesChanged();
			}
		}

		public ContextActions ContextMenuItems
		{
			get { return _contextActionsProvider.GetAppropriateActionsForObjects(CurrentSelection); }
		}

		public int VisibleRowsCount
		{
			get
			{
				return _visibleRowsCount;
			}
			set
			{
				// Values below the minimum, including zero and negatives, are raised to it, so 0
				// becomes 2.
				if (value < MinimumVisibleRowsCount)
				{
					value = MinimumVisibleRowsCount;
				}
				// An unchanged count raises no VisibleRowsCountChanged event.
				if (value == _visibleRowsCount)
				{
					return;
				}

				_visibleRowsCount = value;
				SetupRowsVisibility(value);
				VisibleRowsCountChanged(value);
			}
		}

		public bool IsContextMenuAvailable
		{
			get
			{
				return ContextMenuItems.ActionsList.Any();
			}
		}

		public DataGridSelectionState SelectionState
		{
			get
			{
				return _selectionState;
			}
			set
			{
				_selectionState = value;
				SelectionStateChanged(value);
			}
		}

		public ICommand PageNavigationCommand { get; private set; }

		private static readonly Dictionary<ReasonForRefresh, DataGridSelectionState> ReasonForRefreshToDataGridSelectionStateMap = new Dictionary<
			ReasonForRefresh, DataGridSelectionState>
			{
				{
					ReasonForRefresh.Usual, new DataGridSelectionState(0, 0)
				}, 
				{
					ReasonForRefresh.NavigateToLastRowOfLastPage, new DataGridSelectionState(int.MaxValue, 0)
				}
			};

		private IEnumerable<IBackupGridColumnProperties> _columnProperties = Enumerable.Empty<IBackupGridColumnProperties>();
		private IContextActionsProvider _contextActionsProvider = new NullContextActionsProvider();

		public event Action<SortingRule> Sorting = _ => { };

		public event Action<int> VisibleRowsCountChanged = _ => { };

		public event Action<QuarantineBackupMetadata.TypedQuarantineMetadata[]> CurrentSelectionChanged = _ => { };

		public event Action<DataGridSelectionState> SelectionStateChanged = _ => { };

		public void OnSorting(SortingRule sortingRule)
		{
			CurrentSortingRule = sortingRule;
			Sorting(sortingRule);
		}

		public void OnCurrentSelectionChanged(QuarantineBackupMetadata.TypedQuarantineMetadata[] typedQuarantineMetadatas)
		{
			AdvancedGuard.CheckValuesNotNull(typedQuarantineMetadatas);

			CurrentSelection = typedQuarantineMetadatas;
			CurrentSelectionChanged(typedQuarantineMetadatas);
			InvokePropertyChanged(() => CurrentSelection);

			PropagateContextMenuChanging();
		}

		public bool IsColumnVisible(string columnName)
		{
			Guard.CheckNotEmpty(columnName, "columnName");
			// Single throws when the name matches no column or more than one.
			return _columnProperties.Single(it => it.ColumnName == columnName).IsVisible;
		}

		public void SetContextActionsProvider(IContextActionsProvider contextActionsProvider)
		{
			_contextActionsProvider = Guard.GetNotNull(contextActionsProvider, "contextActionsProvider");
			PropagateContextMenuChanging();
		}

		private ICommand CreatePageNavigationCommand(PageNavigatorViewModel pageNavigator)
		{
			return new CommandSkeleton(parameter =>
				{
					var pageCommand = (PageNavigationType)parameter;
					// Page-changing commands go to the navigator; the rest only move the selection
					// within the current page.
					if (CommandChangesCurrentPage(pageCommand))
					{
						pageNavigator.ProcessPageNavigationCommand(pageCommand);
					}
					else
					{
						UpdateSelectionStateWithCommand(pageCommand);
					}

					// This is set after the navigator call, so it only takes effect when Items is
					// next assigned, marking which row that refresh should select.
					if (pageCommand == PageNavigationType.NavigateToLastRowOfLastPage)
					{
						_reasonForRefresh = ReasonForRefresh.NavigateToLastRowOfLastPage;
					}
				});
		}

		private void SetupRowsVisibility(int visibleRowsCount)
		{
			// Growing appends the next items of the page in order, and shrinking trims from the
			// end, so VisibleItems stays a prefix of Items. With 10 items, going from 3 rows to 5
			// adds items 3 and 4.
			if (Items == null || visibleRowsCount == VisibleItems.Count)
			{
				return;
			}

			if (visibleRowsCount > VisibleItems.Count)
			{
				VisibleItems.AddRange(Items.Skip(VisibleItems.Count).Take(visibleRowsCount - VisibleItems.Count));
			}
			else
			{
				RemoveExtraVisibleItems(visibleRowsCount);
			}
		}

		private void PropagateContextMenuChanging()
		{
			InvokePropertyChanged(()=>ContextMenuItems);
			InvokePropertyChanged(()=>IsContextMenuAvailable);
		}

		private void RemoveExtraVisibleItems(int visibleRowsCount)
		{
			// i is the number of surplus rows. With 7 visible and a target of 4, the last three
			// are removed.
			for (int i = VisibleItems.Count - visibleRowsCount, k = 0; k < i; k++)
			{
				VisibleItems.RemoveAt(VisibleItems.Count - 1);
			}
		}

		private static bool CommandChangesCurrentPage(PageNavigationType pageCommand)
		{
			return new[]
				{
					PageNavigationType.SwitchToNextPage, 
					PageNavigationType.SwitchToPreviousPage, 
					PageNavigationType.NavigateToFirstRowOfFirstPage, 
					PageNavigationType.NavigateToLastRowOfLastPage
				}.Contains(pageCommand);
		}

		private void UpdateSelectionStateWithCommand(PageNavigationType pageCommand)
		{
			switch (pageCommand)
			{
				case PageNavigationType.NavigateToFirstRowOfCurrentPage:
					SelectionState = new DataGridSelectionState(0, 0);
					break;
				case PageNavigationType.NavigateToLastRowOfCurrentPage:
					// On an empty page this gives row -1.
					SelectionState = new DataGridSelectionState(Items.Count() - 1, 0);
					break;
			}
		}

		private enum ReasonForRefresh
		{
			Usual,
			NavigateToLastRowOfLastPage
		}
	}
}
