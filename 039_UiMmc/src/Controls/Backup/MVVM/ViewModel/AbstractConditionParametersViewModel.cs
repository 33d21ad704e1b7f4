/*
 * Base view model for the parameter editor of a filter condition. It keeps one active filter,
 * which starts as FilterVarieties.NullFilter, and caches the first filter supplied for each
 * column. A filter a column had before is restored when that column comes back. Every change of
 * the active filter is reported through OnActiveFilterChanged. The generic subclass exposes the
 * active filter cast to its interface type.
 */
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Common.AttachedBehaviour.AttachedProperties;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel {
	public abstract class AbstractConditionParametersViewModel : ViewModelBase {
		#region Constructors

		protected AbstractConditionParametersViewModel(System.Type supportedFilterType) {
			Guard.CheckNotNull(supportedFilterType, "supportedFilterType");
			_supportedFilterType = supportedFilterType;
		}

		public TextMask TextMask {
			get {
				return _textMask;
			}
			set {
				// Skips the change notification when the value equals the current mask.
				if(value == _textMask) {
					return;
				}
				_textMask = value;
				OnPropertyChanged("TextMask");
			}
		}

		#endregion

		public IPropertyFilter GetActiveFilter() {
			return _activeFilter;
		}

		public abstract void LoadFrom(IPropertyFilter filter);
		public abstract void Reset();

		/// <summary>
		/// Both this method and SetActiveFilter only accept filters assignable to the supported
		/// type. forColumn must not be null, because Dictionary rejects null keys.
		/// </summary>
		internal void AdjustForFilter(IPropertyFilter newFilter, IColumnDescriptor forColumn) {
			Guard.CheckNotNull(newFilter, "newFilter");
			Guard.CheckTrue(_supportedFilterType.IsAssignableFrom(newFilter.GetType()), "This parameter set is not compatible with supplied filter type!");

			IPropertyFilter knownFilter;
			// A cached filter for the column wins over newFilter, so edits made earlier for that
			// column survive switching away and back. Only the first filter per column is stored.
			if(_knownFilters.TryGetValue(forColumn,out knownFilter) && knownFilter != null) {
				_activeFilter = knownFilter;
			}
			else {
				_knownFilters.Add(forColumn, newFilter);
				_activeFilter = newFilter;
			}

			OnActiveFilterChanged(forColumn);
		}

		protected abstract void OnActiveFilterChanged(IColumnDescriptor forColumn);

		protected void SetActiveFilter(IPropertyFilter value) {
			Guard.CheckNotNull(value, "value");
			Guard.CheckTrue(_supportedFilterType.IsAssignableFrom(value.GetType()), "SetActiveFilter(" + value.GetType() + ") is incompatible with supported filter type " + _supportedFilterType);

			// Replaces the active filter without touching the per-column cache. Null is passed
			// because no column is involved.
			_activeFilter = value;
			OnActiveFilterChanged(null);
		}

		#region Fields

		private readonly Dictionary<IColumnDescriptor, IPropertyFilter> _knownFilters = new Dictionary<IColumnDescriptor, IPropertyFilter>();
		private readonly System.Type _supportedFilterType;
		private IPropertyFilter _activeFilter = FilterVarieties.NullFilter;
		private TextMask _textMask;

		#endregion
	}

	public abstract class GenericConditionParametersViewModel<TInterfaceFilter> : AbstractConditionParametersViewModel where TInterfaceFilter : IPropertyFilter {
		protected GenericConditionParametersViewModel() : base(typeof(TInterfaceFilter)) {
		}

		public TInterfaceFilter ActiveFilter {
			get {
				var filter = GetActiveFilter();
				return (TInterfaceFilter) filter;
			}
		}
	}
}
