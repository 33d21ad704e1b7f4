/*
 * Edits the single value of the active ISingleValuePropertyFilter. Writes go straight into that
 * filter, and Value is announced whenever the active filter is replaced.
 */
using Enterprise.Common;
using Lanrodex.Ui.Mmc.Backup.FilterEditor;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel {
	public class ConditionWithSingleParameterViewModel : GenericConditionParametersViewModel<ISingleValuePropertyFilter> {
		public object Value {
			get {
				return ActiveFilter.Value;
			}
			set {
				// Compares with == on object, so the change check is reference equality.
				if(value == ActiveFilter.Value) {
					return;
				}
				ActiveFilter.Value = value;
				OnPropertyChanged("Value");
			}
		}

		protected override void OnActiveFilterChanged(IColumnDescriptor forColumn) {
			OnPropertyChanged("Value");
		}

		public override void LoadFrom(IPropertyFilter filter) {
			Guard.CheckTrue(filter is ISingleValuePropertyFilter, "filter is not ISingleValuePropertyFilter");
			var singleValueFilter = (ISingleValuePropertyFilter) filter;
			// Copies the value through the setter, so it lands in the current active filter and
			// triggers a notification.
			Value = singleValueFilter.Value;
		}

		public override void Reset() {
			Value = null;
		}
	}
}
