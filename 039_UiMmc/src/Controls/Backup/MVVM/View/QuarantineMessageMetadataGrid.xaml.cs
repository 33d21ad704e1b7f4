/*
 * Code-behind for a WPF data grid of quarantined items. It keeps column headers, visibility,
 * display order, sort arrows and widths in step with a view model, and reports how many rows fit
 * on screen so the view model can page. The constructor maps each grid column to a string key, and
 * that key is then used for localized headers, visibility checks, sorting rules and stored display
 * order. Layout and size events measure the row height, toggle the horizontal scrollbar, stretch
 * the subject column and recount visible rows. Navigation keys go through a chain of handlers, and
 * the resulting page navigation value is passed to the view model's command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Enterprise.Common.Patterns;
using Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model;
using Enterprise.Ui.Mmc.Presentation;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Ui.Mmc.Controls.Backup.MVVM.ViewModel;
using Lanrodex.Ui.Mmc.Backup.Model;
using Microsoft.Windows.Controls;
using DataGridSortingEventArgs = Microsoft.Windows.Controls.DataGridSortingEventArgs;
using DataGridRow = Microsoft.Windows.Controls.DataGridRow;
using DataGridCell = Microsoft.Windows.Controls.DataGridCell;
using Ui.Mmc.Controls.Backup.QuarantineGrid;
using BackupServices.ClientFacade;
using Enterprise.Ui.Mmc;

namespace Ui.Mmc.Controls.Backup.MVVM.View
{
	public partial class QuarantineGrid
	{
		/// <summary>
		/// Pairs a column's key with the last width recorded for it. NaN means nothing has been
		/// recorded yet, and since NaN never equals a real width, the first comparison in
		/// ShouldSetupColumnWidths always reports a change.
		/// </summary>
		private sealed class GridColumnDescriptor
		{
			public GridColumnDescriptor(string columnName)
			{
				ColumnName = columnName;
				ColumnWidth = double.NaN;
			}

			public string ColumnName { get; private set; }

			public double ColumnWidth { get; set; }
		}

		/// <summary>
		/// Starts true, so ShouldSetupColumnWidths refuses until SetupColumnWidths has completed
		/// once and cleared it. It is also raised while widths are being set, so layout passes
		/// caused by those assignments don't start another width setup.
		/// </summary>
		private bool _columnWidthsUpdatingIsInProgress = true;
		private readonly Dictionary<DataGridColumn, GridColumnDescriptor> _columnsMap = new Dictionary<DataGridColumn, GridColumnDescriptor>();
		private bool _isMouseInside;
		/// <summary>
		/// ContextMenuEventArgs coordinate that CursorPositionIsMeaningful treats as "no mouse
		/// position".
		/// </summary>
		private const double MeaninglessCursorCoordinate = -1;
		/// <summary>
		/// Stays NaN until a generated row has been measured; IsRowHeightCalculated tests for this.
		/// </summary>
		private double _rowHeight = double.NaN;
		private ScrollContentPresenter _gridScrollContentPresenter;
		private ScrollViewer _gridScrollViewer;
		private const int DefaultRectangeSize = 100;
		private readonly IHandler<KeyEventArgs, PageNavigationType> _wellKnownKeyboardHandlers;
		/// <summary>
		/// Lets PropagateColumnsDisplayOrder tell apart a user moving a column from the
		/// DisplayIndex assignments made in SetupColumnsDisplayOrder.
		/// </summary>
		private bool _wasColumnOrderInitialized;
		private const int StandardPredefinedColumnWidth = 160;

		public QuarantineGrid()
		{
			InitializeComponent();

			// Every column in _grid.Columns needs an entry here, because several methods index
			// _columnsMap by column and throw for an unmapped one. The strings are the keys shared
			// with QuarantineColumns, the view model's column properties and sorting rules.
			_columnsMap.Add(FromAddressColumn, new GridColumnDescriptor("FromAddress"));
			_columnsMap.Add(ToAddressColumn, new GridColumnDescriptor("ToAddresses"));
			_columnsMap.Add(CCAddressColumn, new GridColumnDescriptor("CcAddresses"));
			_columnsMap.Add(EngineDatabaseCreationTimeColumn, new GridColumnDescriptor("EngineDatabaseCreationTime"));
			_columnsMap.Add(PathColumn, new GridColumnDescriptor("Path"));
			_columnsMap.Add(ObjectNameColumn, new GridColumnDescriptor("ObjectName"));
			_columnsMap.Add(RoundedSizeColumn, new GridColumnDescriptor("RoundedSize"));
			_columnsMap.Add(ScanResultColumn, new GridColumnDescriptor("Verdict"));
			_columnsMap.Add(SizeColumn, new GridColumnDescriptor("Size"));
			_columnsMap.Add(SubjectColumn, new GridColumnDescriptor("Subject"));
			_columnsMap.Add(TimeReceivedColumn, new GridColumnDescriptor("TimeReceived"));
			_columnsMap.Add(TimeSentColumn, new GridColumnDescriptor("TimeSent"));
			_columnsMap.Add(TypeColumn, new GridColumnDescriptor("Source"));
			_columnsMap.Add(VirusColumn, new GridColumnDescriptor("Virus"));
			_columnsMap.Add(ObjectTypeColumn, new GridColumnDescriptor("Type"));
			_columnsMap.Add(ServerHostNameColumn, new GridColumnDescriptor("ServerHostName"));
			_columnsMap.Add(VirtualServerNameColumn, new GridColumnDescriptor("VirtualServerName"));
			_columnsMap.Add(ClusterNameColumn, new GridColumnDescriptor("ClusterName"));

			_wellKnownKeyboardHandlers =
				new FirstHandlingAggregatingHandler<KeyEventArgs, PageNavigationType>(GetWellKnownKeyboardHandlers());
		}

		private QuarantineGridViewModel ViewModel
		{
			// Casts DataContext directly, so a DataContext of any other type throws
			// InvalidCastException.
			get { return ((ViewModelWrapper<QuarantineGridViewModel>) DataContext).ViewModel; }
		}

		/// <summary>
		/// Moves the SelectionStateChanged subscription from the old view model to the new one, so
		/// only the current model can drive SelectCell. It then relabels every header; the indexer
		/// throws if the localized map lacks a column's key.
		/// </summary>
		private void ViewModelChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			var oldModel = e.OldValue as ViewModelWrapper<QuarantineGridViewModel>;
			if (oldModel != null)
			{
				oldModel.ViewModel.SelectionStateChanged -= SelectCell;
			}

			var newModel = e.NewValue as ViewModelWrapper<QuarantineGridViewModel>;
			if (newModel == null)
			{
				return;
			}
			newModel.ViewModel.SelectionStateChanged += SelectCell;

			var columnNames =
				new QuarantineColumns(newModel.ViewModel.ResourceProvider).ColumnNameToLocalizedName;
			foreach (DataGridColumn column in _grid.Columns)
			{
				column.Header = columnNames[_columnsMap[column].ColumnName];
			}
		}

		/// <summary>
		/// Runs on every layout pass. The scrollbar appears only when content is more than 2 pixels
		/// wider than the viewport: an extent of 802 against 800 stays hidden, 803 shows it. Widths
		/// are refitted only after some column changed size and while the mouse is outside the
		/// grid, so a user dragging a column edge is not overridden.
		/// </summary>
		private void GridLayoutUpdated(object sender, System.EventArgs e)
		{
			if (!IsRowHeightCalculated)
			{
				CalculateRowHeight();
			}

			if (GridScrollViewer != null)
			{
				_grid.HorizontalScrollBarVisibility = GridScrollViewer.ExtentWidth > GridScrollViewer.ActualWidth + 2
				                                      	? ScrollBarVisibility.Visible
				                                      	: ScrollBarVisibility.Hidden;
			}

			if (ShouldSetupColumnWidths())
			{
				SetupColumnWidths();
			}

			// The baseline is saved on every pass. A resize made while the mouse is inside is
			// therefore absorbed, and it triggers no refit later unless widths change again.
			SaveColumnWidths();

			SetupRowsVisibility();
		}

		private bool ShouldSetupColumnWidths()
		{
			return !_columnWidthsUpdatingIsInProgress &&
			       _columnsMap.Any(column => column.Key.ActualWidth != column.Value.ColumnWidth) &&
			       !_isMouseInside;
		}

		private void SaveColumnWidths()
		{
			foreach (var column in _columnsMap)
			{
				column.Value.ColumnWidth = column.Key.ActualWidth;
			}
		}

		/// <summary>
		/// Reapplies the sort arrow, visibility and stored order, all read from the new view model.
		/// </summary>
		private void GridDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			RestoreSorting();

			SetColumnsVisibility();

			SetupColumnsDisplayOrder();
		}

		/// <summary>
		/// A width change refits the subject column; a height change recounts how many rows fit.
		/// </summary>
		private void GridSizeChanged(object sender, SizeChangedEventArgs e)
		{
			if (e.PreviousSize.Width != e.NewSize.Width)
			{
				SetupColumnWidths();
			}

			if (e.PreviousSize.Height != e.NewSize.Height)
			{
				SetupRowsVisibility();
			}
		}

		private void GridSorting(object sender, DataGridSortingEventArgs e)
		{
			// Ascending becomes descending; descending or unsorted becomes ascending.
			var newDirection = e.Column.SortDirection == ListSortDirection.Ascending
			                   	? ListSortDirection.Descending
			                   	: ListSortDirection.Ascending;
			e.Column.SortDirection = newDirection;

			ViewModel.OnSorting(new SortingRule{
			    	ColumnName = _columnsMap[e.Column].ColumnName,
			    	SortDirection = newDirection});

			// Marking the event handled stops the grid from sorting its own items; the view model
			// applies the rule instead.
			e.Handled = true;
		}

		private void GridSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			// Only QuarantineGridItemViewModel items are kept, and their metadata is passed on as
			// an array.
			ViewModel.OnCurrentSelectionChanged(_grid.SelectedItems.OfType<QuarantineGridItemViewModel>()
			                                    	.Select(it => it.Metadata)
			                                    	.ToArray());
		}

		private void GridColumnDisplayIndexChanged(object sender, DataGridColumnEventArgs e)
		{
			PropagateColumnsDisplayOrder(e.Column);
		}

		/// <summary>
		/// Clicking a grid with no valid current cell focuses it and makes the first visible item
		/// both selected and current. It does nothing when there are no visible items.
		/// </summary>
		private void GridMouseUp(object sender, MouseButtonEventArgs e)
		{
			if (_grid.CurrentCell.IsValid || !ViewModel.VisibleItems.Any())
			{
				return;
			}

			_grid.Focus();

			QuarantineGridItemViewModel firstItem = ViewModel.VisibleItems.First();
			_grid.SelectedItem = firstItem;
			_grid.CurrentItem = firstItem;
		}

		private void GridContextMenuOpening(object sender, ContextMenuEventArgs e)
		{
			ContextMenu contextMenu = _grid.ContextMenu;
			if (contextMenu == null)
			{
				return;
			}

			// When the menu was opened at a real mouse position, its default placement is kept.
			if (CursorPositionIsMeaningful(e))
			{
				return;
			}

			var element = e.OriginalSource as UIElement;
			if (element == null)
			{
				return;
			}

			// Converts the source element's top-left corner to grid coordinates, and the menu is
			// anchored to a 100 by 100 rectangle there.
			Point elementPosition = _grid.PointFromScreen(element.PointToScreen(new Point()));
			contextMenu.PlacementRectangle = new Rect(elementPosition, new Vector(DefaultRectangeSize, DefaultRectangeSize));
		}

		private void GridOnMouseEnter(object sender, MouseEventArgs e)
		{
			_isMouseInside = true;
		}

		private void GridMouseLeave(object sender, MouseEventArgs e)
		{
			_isMouseInside = false;
		}

		private void GridPreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Every key is sent through the chain. Unrecognised keys yield None, the command still
			// runs with None, and the event stays unhandled so the grid's own key behaviour
			// continues.
			PageNavigationType navigationType = _wellKnownKeyboardHandlers.Handle(e);
			ViewModel.PageNavigationCommand.Execute(navigationType);
			e.Handled = navigationType != PageNavigationType.None;
		}

		private void SetupColumnsDisplayOrder()
		{
			// Each DisplayIndex assignment raises the grid's display-index-changed event. The flag
			// is cleared so those events don't write half-applied order back to the view model.
			_wasColumnOrderInitialized = false;

			foreach (var map in GetColumnPropertiesMap())
			{
				map.Key.DisplayIndex = map.Value.DisplayOrder;
			}

			_wasColumnOrderInitialized = true;
		}

		private void PropagateColumnsDisplayOrder(DataGridColumn column)
		{
			if (!_wasColumnOrderInitialized)
			{
				return;
			}

			// Single throws unless exactly one column property carries this key.
			IBackupGridColumnProperties columnProperties = ViewModel.ColumnProperties.Single(it => it.ColumnName == _columnsMap[column].ColumnName);
			columnProperties.DisplayOrder = column.DisplayIndex;
		}

		private IEnumerable<KeyValuePair<DataGridColumn, IBackupGridColumnProperties>> GetColumnPropertiesMap()
		{
			// GetColumnByName throws for any property whose name has no mapped column.
			return ViewModel.ColumnProperties.Select(columnProperty => new KeyValuePair<DataGridColumn, IBackupGridColumnProperties>(
				(GetColumnByName(columnProperty.ColumnName)), columnProperty));
		}

		private void SetupRowsVisibility()
		{
			if (!IsRowHeightCalculated || GridScrollContentPresenter == null)
			{
				return;
			}

			// Example: a presenter 250 high with rows 24 high gives Floor(10.41) = 10 visible
			// rows.
			ViewModel.VisibleRowsCount = (int) Math.Floor(GridScrollContentPresenter.ActualHeight/_rowHeight);
		}

		private void CalculateRowHeight()
		{
			if (IsRowHeightCalculated)
			{
				return;
			}

			// Before any row has been generated this finds nothing, so the height stays NaN and
			// the next layout pass tries again.
			var row = _grid.FindChild<DataGridRow>();
			if (row == null)
			{
				return;
			}

			_rowHeight = row.ActualHeight;
		}

		private void SetupColumnWidths()
		{
			if (GridScrollContentPresenter == null)
			{
				return;
			}
			_columnWidthsUpdatingIsInProgress = true;

			// These caps only shrink columns wider than 160; narrower ones are left alone.
			SetColumnMaxWidth(VirusColumn, StandardPredefinedColumnWidth);
			SetColumnMaxWidth(ObjectNameColumn, StandardPredefinedColumnWidth);
			SetColumnMaxWidth(PathColumn, StandardPredefinedColumnWidth);

			// The subject column takes what remains: presenter width minus the rounded-up widths
			// of the other visible columns, the row header and 4, never below its MinWidth. For
			// example 1000 - 700 - 20 - 4 = 276.
			SubjectColumn.Width = Math.Max(SubjectColumn.MinWidth, GridScrollContentPresenter.ActualWidth - 
				_grid.Columns
				.Where(it => it != SubjectColumn && it.Visibility == Visibility.Visible)
				.Sum(it => Math.Ceiling(it.ActualWidth))
				- _grid.RowHeaderActualWidth
				// There is some strange space between the left column and the rest ones
				- 4);

			// Recording the widths just set as the baseline keeps ShouldSetupColumnWidths from
			// seeing this change as a new one.
			SaveColumnWidths();

			_columnWidthsUpdatingIsInProgress = false;
		}

		private static void SetColumnMaxWidth(DataGridColumn column, int maxWidth)
		{
			if (column.ActualWidth > maxWidth)
			{
				column.Width = maxWidth;
			}
		}

		/// <summary>
		/// With no view model every column is shown. Otherwise an invisible column gets Hidden
		/// rather than Collapsed.
		/// </summary>
		private Visibility GetColumnVisibility(string columnName)
		{
			if(ViewModel == null)
			{
				return Visibility.Visible;
			}
			return ViewModel.IsColumnVisible(columnName) ? Visibility.Visible : Visibility.Hidden;
		}

		private void SetColumnsVisibility()
		{
			foreach (DataGridColumn column in _grid.Columns)
			{
				column.Visibility = GetColumnVisibility(_columnsMap[column].ColumnName);
			}
		}

		/// <summary>
		/// Only sets the arrow on the matching column; the rows themselves are not reordered here.
		/// </summary>
		private void RestoreSorting()
		{
			if(ViewModel.CurrentSortingRule == null)
			{
				return;
			}

			var column = GetColumnByName(ViewModel.CurrentSortingRule.Value.ColumnName);
			column.SortDirection = ViewModel.CurrentSortingRule.Value.SortDirection;
		}

		private DataGridColumn GetColumnByName(string columnName)
		{
			// Single throws when no column, or more than one, has this key.
			return _columnsMap.Where(pair => pair.Value.ColumnName == columnName).Single().Key;
		}

		private void SelectCell(DataGridSelectionState selectionState)
		{
			// Indices are clamped into range first: with 5 items, a requested row 9 becomes 4 and
			// a negative row becomes 0.
			selectionState = ValidateSelectionState(selectionState);

			DataGridCell cell = _grid.GetCell(selectionState.ColumnIndex, selectionState.RowIndex);
			
			// GetCell may return null, for example when the row is not generated; the selection is
			// then left unchanged.
			if(cell == null)
			{
				return;
			}
			_grid.SelectedItem = _grid.Items[selectionState.RowIndex];
		}

		private DataGridSelectionState ValidateSelectionState(DataGridSelectionState selectionState)
		{
			return new DataGridSelectionState(
				Math.Max(0, Math.Min(_grid.Items.Count - 1, selectionState.RowIndex)),
				Math.Max(0, Math.Min(_grid.Columns.Count - 1, selectionState.ColumnIndex)));
		}

		private static IEnumerable<IHandler<KeyEventArgs, PageNavigationType>> GetWellKnownKeyboardHandlers()
		{
			// The first handler whose condition matches decides the result, so the catch-all None
			// handler has to stay last. Home and End go to the top or bottom of the current page, or
			// with Ctrl to the first or last page; Page Up and Page Down turn the page.
			return new[]{
			            	new DelegatingHandler<KeyEventArgs, PageNavigationType>(
			            		args => args.Key == Key.Home && ControlIsPressed(args),
			            		e => PageNavigationType.FirstPage),
			            	new DelegatingHandler<KeyEventArgs, PageNavigationType>(
			            		args => args.Key == Key.Home && !ControlIsPressed(args),
			            		e => PageNavigationType.CurrentPageTop),
			            	new DelegatingHandler<KeyEventArgs, PageNavigationType>(
			            		args => args.Key == Key.End && ControlIsPressed(args),
			            		e => PageNavigationType.LastPage),
			            	new DelegatingHandler<KeyEventArgs, PageNavigationType>(
			            		args => args.Key == Key.End && !ControlIsPressed(args),
			            		e => PageNavigationType.CurrentPageBottom),
			            	new DelegatingHandler<KeyEventArgs, PageNavigationType>(
			            		args => args.Key == Key.Prior,
			            		e => PageNavigationType.PreviousPage),
			            	new DelegatingHandler<KeyEventArgs, PageNavigationType>(
			            		args => args.Key == Key.Next,
			            		e => PageNavigationType.NextPage),
			            	new DelegatingHandler<KeyEventArgs, PageNavigationType>(
			            		_ => true,
			            		e => PageNavigationType.None)
			            };
		}

		private static bool CursorPositionIsMeaningful(ContextMenuEventArgs e)
		{
			// True when either coordinate differs from -1, that is, when a real cursor position
			// was reported.
			return e.CursorLeft != MeaninglessCursorCoordinate ||
			       e.CursorTop != MeaninglessCursorCoordinate;
		}

		private static bool ControlIsPressed(KeyboardEventArgs args)
		{
			// Masks out the Control flag, so combinations such as Ctrl+Shift+Home also count as
			// Ctrl.
			return (args.KeyboardDevice.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
		}

		private bool IsRowHeightCalculated
		{
			get { return !double.IsNaN(_rowHeight); }
		}

		private ScrollContentPresenter GridScrollContentPresenter
		{
			// Looked up lazily and cached once found. While the template part cannot be found this
			// returns null, and every later access searches again.
			get
			{
				if (_gridScrollContentPresenter == null)
				{
					_gridScrollContentPresenter = _grid.FindChild<ScrollContentPresenter>("PART_ScrollContentPresenter");
				}

				return _gridScrollContentPresenter;
			}
		}

		private ScrollViewer GridScrollViewer
		{
			get
			{
				// Same lazy lookup as the presenter: null results are not cached, so the search
				// repeats until the scroll viewer exists.
				if (_gridScrollViewer == null)
				{
					_gridScrollViewer = _grid.FindChild<ScrollViewer>("DG_ScrollViewer");
				}

				return _gridScrollViewer;
			}
		}
	}
}
