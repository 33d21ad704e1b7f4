using System;

namespace Lanrodex.Ui.Mmc.Backup.FilterEditor.Model
{
	/// <summary>
	/// Filter editor model. Accumulates filters and may produce whole condition data.
	/// </summary>
	public interface IFilterEditorModel
	{
		/// <summary>
		/// Returns the filter it created; keep that instance to update or remove it later.
		/// </summary>
		IFullyQualifiedFilter InsertFilter(IColumnDescriptor column, ConditionType condition);

		void EnumerateFilters(Action<IFullyQualifiedFilter> action);

		/// <summary>
		/// Replaces the column and condition of an existing filter, which may change its filter
		/// kind.
		/// </summary>
		void UpdateFilter(IFullyQualifiedFilter filter,
		                  IColumnDescriptor modifiedColumn, ConditionType modifiedCondition);

		void RemoveFilter(IFullyQualifiedFilter filter);
	}
}
