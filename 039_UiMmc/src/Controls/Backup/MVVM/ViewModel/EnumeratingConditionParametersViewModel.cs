/*
 * Edits a filter condition that picks values from a fixed list, keeping one checkbox view model
 * per possible entry of the active filter. A new active filter rebuilds that list with each
 * checkbox set from the filter's current selection. PrepareForEditingCommand copies the selection
 * into the checkboxes again, and AcceptModificationsCommand writes the checked ids back into the
 * filter. Summary reads the filter's stored selection, not the checkboxes, so unaccepted edits do
 * not appear in it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

using Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils;
using RelayCommand = Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils.RelayCommand;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel
{
	public class EnumeratingConditionParametersViewModel : GenericConditionParametersViewModel<IEnumeratingPropertyFilter>
	{
		private readonly List<SingleDictionaryElementViewModel> _entries = new List<SingleDictionaryElementViewModel>();
		private ICommand _prepareForEditingCommand;
		private ICommand _acceptModificationsCommand;

		public string Summary
		{
			get
			{
				// Names follow PossibleEntries order, not selection order: entries A(1), B(2),
				// C(3) with selection {3, 1} give "A;C".
				IEnumerable<string> checkedEntryNames = from entry in ActiveFilter.PossibleEntries
														where EntryIsSelected(entry.EntryId)
														select entry.LocalizedName;
				string composed = string.Join(";", checkedEntryNames.ToArray());
				return composed;
			}
		}

		public ReadOnlyCollection<SingleDictionaryElementViewModel> Entries
		{
			get { return _entries.AsReadOnly(); }
		}

		public ICommand PrepareForEditingCommand
		{
			get
			{
				// Each command is created on first access and then cached; both ignore the command
				// parameter.
				return _prepareForEditingCommand ?? (_prepareForEditingCommand = new RelayCommand(
					string.Empty,
					CopyModelToView));
			}
		}

		public ICommand AcceptModificationsCommand
		{
			get
			{
				return _acceptModificationsCommand ?? (_acceptModificationsCommand = new RelayCommand(
					string.Empty,
					CopyViewToModel));
			}
		}

		public override void LoadFrom(IPropertyFilter filter)
		{
			Guard.CheckTrue(filter is IEnumeratingPropertyFilter, "filter is not IEnumeratingPropertyFilter");

			SetActiveFilter(filter);
		}

		public override void Reset()
		{
			// Unchecking everything and then writing back empties the filter's selection and
			// refreshes Summary.
			foreach (var entry in _entries)
			{
				entry.IsChecked = false;
			}
			CopyViewToModel(null);
		}

		protected override void OnActiveFilterChanged(IColumnDescriptor forColumn)
		{
			// Clearing first keeps entries of a previously loaded filter from staying in the list.
			_entries.Clear();
			_entries.AddRange(from entry in ActiveFilter.PossibleEntries
							  select new SingleDictionaryElementViewModel
							  {
								  Id = entry.EntryId,
								  Name = entry.LocalizedName,
								  IsChecked = EntryIsSelected(entry.EntryId),
							  });
			OnAllPropertiesChanged();
		}

		private void OnAllPropertiesChanged()
		{
			OnPropertyChanged("Entries");
			OnPropertyChanged("Summary");
		}

		private bool EntryIsSelected(int entryId)
		{
			// A null selection counts as empty, so every entry reads as unselected.
			return (ActiveFilter.SelectedEntries ?? Enumerable.Empty<int>()).Contains(entryId);
		}

		private void CopyModelToView(object unused)
		{
			foreach (var entryView in _entries)
			{
				entryView.IsChecked = EntryIsSelected(entryView.Id);
			}
		}

		private void CopyViewToModel(object unused)
		{
			// Only checked ids are written, in Entries order, and they replace the previous
			// selection entirely.
			ActiveFilter.SelectedEntries.ReplaceContentWithRange(
				from entryView in _entries
				where entryView.IsChecked
				select entryView.Id);

			OnPropertyChanged("Summary");
		}
	}
}
