/*
 * View models for choosing which columns are shown. Each available column gets a
 * ColumnVisibilityViewModel seeded from the shared hidden-column list. Any visibility change asks
 * WPF to re-query commands. SubmitCommand is enabled only while at least one column stays visible
 * and the choice differs from the hidden list. BeginEditingCommand discards unsubmitted choices by
 * reseeding from the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel {
	public class ColumnSetVisibilitiesViewModel : ViewModelBase {
		/// <summary>
		/// Every available column must be a key of this map, because its localized display name is
		/// looked up here.
		/// </summary>
		private readonly IDictionary<string, string> _cultureNeutralNameToLocalizedNameMap;
		/// <summary>
		/// This is the caller's list. Submitting edits it in place and then hands it to the submit
		/// processor.
		/// </summary>
		private readonly IList<string> _hiddenColumns;
		private readonly Action<IEnumerable<string>> _submitProcessor;
		private readonly IResourceProvider _resourceProvider;
		private ICommand _beginEditingCommand;
		private ICommand _submitCommand;

		public ColumnSetVisibilitiesViewModel(IDictionary<string,string> cultureNeutralNameToLocalizedNameMap,IList<string> hiddenColumns, IEnumerable<string> availableColumns,Action<IEnumerable<string>> submitProcessor,IResourceProvider resourceProvider) {
			AdvancedGuard.CheckValuesNotNull(new { cultureNeutralNameToLocalizedNameMap, hiddenColumns, availableColumns, submitProcessor, resourceProvider });
			_cultureNeutralNameToLocalizedNameMap = cultureNeutralNameToLocalizedNameMap;
			_hiddenColumns = hiddenColumns;
			_submitProcessor = submitProcessor;
			_resourceProvider = resourceProvider;
			Columns = availableColumns.Select(column => new ColumnVisibilityViewModel(_cultureNeutralNameToLocalizedNameMap[column], column, !hiddenColumns.Contains(column))).ToList().AsReadOnly();

			foreach(var column in Columns) {
				// Re-querying after each toggle keeps the enabled state of SubmitCommand current.
				column.IsVisibleChanged += (_,__) => CommandManager.InvalidateRequerySuggested();
			}
		}

		public ReadOnlyCollection<ColumnVisibilityViewModel> Columns { get; private set; }

		public ICommand BeginEditingCommand {
			get {
				// Restores each column's flag from the hidden list, undoing changes that were
				// never submitted.
				return _beginEditingCommand ?? (_beginEditingCommand = new Utils.RelayCommand(string.Empty,_ => {
					foreach(var column in Columns) {
						column.IsVisible = !_hiddenColumns.Contains(column.CultureNeutralName);
					}
				}));
			}
		}

		public ICommand SubmitCommand {
			get {
				return _submitCommand ??
							 (_submitCommand = new Utils.RelayCommand(_resourceProvider.GetString_Common_Apply(),_ => DoSubmit(), _ => Columns.Any(item => item.IsVisible) && ChangesWereMade()));
			}
		}

		/// <summary>
		/// Brings the hidden list in line with the view models: newly hidden names are added and
		/// newly shown ones removed. The processor is called only if at least one name moved.
		/// </summary>
		private void DoSubmit() {
			var changesWereMade = false;

			foreach(var columnModel in Columns) {
				var cultureNeutralName = columnModel.CultureNeutralName;
				if(!columnModel.IsVisible) {
					if(!_hiddenColumns.Contains(cultureNeutralName)) {
						_hiddenColumns.Add(cultureNeutralName);
						changesWereMade = true;
					}
				}
				else {
					if(_hiddenColumns.Contains(cultureNeutralName)) {
						_hiddenColumns.Remove(cultureNeutralName);
						changesWereMade = true;
					}
				}
			}
			if(changesWereMade) {
				_submitProcessor(_hiddenColumns);
			}
		}

		private bool ChangesWereMade() {
			var hiddenColumns = from column in Columns where !column.IsVisible select column.CultureNeutralName;
			// Sorting both sides makes the comparison ignore order. For example, with the list
			// [B], hiding A as well gives [A, B] against [B], so this returns true.
			return !hiddenColumns.OrderBy(value => value).SequenceEqual(_hiddenColumns.OrderBy(value => value));
		}
	}

	public class ColumnVisibilityViewModel {
		private bool _isVisible;

		/// <summary>
		/// Starting with an empty delegate means raising the event never needs a null check.
		/// </summary>
		private event EventHandler OnIsVisibleChanged = delegate {};

		public ColumnVisibilityViewModel(string name,string cultureNeutralName,bool isVisible) {
			Name = name.GetNotEmpty("name");
			CultureNeutralName = cultureNeutralName.GetNotEmpty("cultureNeutralName");
			_isVisible = isVisible;
		}

		public string Name { get; private set; }

		public string CultureNeutralName { get; private set; }

		public bool IsVisible {
			get {
				return _isVisible;
			}
			set {
				// Setting the same value raises nothing.
				if(value == _isVisible) {
					return;
				}
				_isVisible = value;
				OnIsVisibleChanged(this,EventArgs.Empty);
			}
		}

		/// <summary>
		/// Forwards subscriptions to the private event that IsVisible raises.
		/// </summary>
		public event EventHandler IsVisibleChanged {
			add {
				OnIsVisibleChanged += value;
			}
			remove {
				OnIsVisibleChanged -= value;
			}
		}

		public override string ToString() {
			return "ColumnVisibilityViewModel(" + Name + ", " + IsVisible + ")";
		}
	}
}
