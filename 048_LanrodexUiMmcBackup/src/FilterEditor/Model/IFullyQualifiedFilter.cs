/*
 * Pairs a property filter with its column, condition and filter type name, and supports equality
 * comparison.
 */
using System;

namespace Lanrodex.Ui.Mmc.Backup.FilterEditor.Model
{
	public interface IFullyQualifiedFilter : IEquatable<IFullyQualifiedFilter>
	{
		string FilterType { get; }

		IColumnDescriptor Column { get; }

		ConditionType Condition { get; }

		IPropertyFilter Filter { get; }
	}
}
