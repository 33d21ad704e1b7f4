/*
 * Defines the column description contract and the small value types it uses: a column data type, a
 * comparison condition and a dictionary entry. Each value type has its own Equals, matching == and
 * != operators, and a hash code that XORs the hashes of the fields Equals compares. ColumnDataType
 * equates on TypeName alone. ConditionType equates on name, localized name and semantics.
 * DictionaryEntry equates on id and localized name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Lanrodex.Ui.Mmc.Backup.FilterEditor.Model
{
	/// <summary>
	/// Defines requirements for implementations that describe characteristics of tabular datasource columns.
	/// </summary>
	public interface IColumnDescriptor
	{
		/// <summary>
		/// Public name section.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Inner representation name.
		/// </summary>
		string CultureNeutralName { get; }

		/// <summary>
		/// Type of column data.
		/// </summary>
		ColumnDataType DataType { get; }

		/// <summary>
		/// Entries of the column's dictionary; empty if the dictionary has no items.
		/// </summary>
		ReadOnlyCollection<DictionaryEntry> DictionaryItems { get; }
	}

	/// <summary>
	/// Represents an abstract element of data that can be applied to real columns.
	/// </summary>
	public class ColumnDataType : IEquatable<ColumnDataType>
	{
		/// <summary>
		/// TypeName is the identity used by Equals and GetHashCode. BackingClrType is stored but
		/// plays no part in equality.
		/// </summary>
		public ColumnDataType(string typeName, Type backingClrType)
		{
			Enterprise.Common.Guard.CheckNotEmpty(typeName, "typeName");
			Enterprise.Common.Guard.CheckNotNull(backingClrType, "backingClrType");

			TypeName = typeName;
			BackingClrType = backingClrType;
		}

		public string TypeName { get; private set; }

		public Type BackingClrType { get; private set; }


		#region Equatable<ColumnDataType> Members

		public bool Equals(ColumnDataType other)
		{
			// Two instances with the same TypeName but different CLR types are equal, so ("INT",
			// Int32) equals ("INT", Int64).
			return other != null && TypeName == other.TypeName;
		}

		#endregion

		#region Overrides of Object

		public override bool Equals(object obj)
		{
			return Equals(obj as ColumnDataType);
		}

		public override int GetHashCode()
		{
			// Consistent with Equals because both use only TypeName, which the constructor guard
			// keeps non-empty.
			return TypeName.GetHashCode();
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "ColumnDataType({0})", TypeName);
		}

		#endregion

		#region Comparer operators

		public static bool operator ==(ColumnDataType left, ColumnDataType right)
		{
			// Null-safe: two nulls are equal, and a null left side is never dereferenced.
			return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
		}

		public static bool operator !=(ColumnDataType left, ColumnDataType right)
		{
			return !(left == right);
		}

		#endregion
	}

	/// <summary>
	/// Represents an abstract comparison operation.
	/// </summary>
	public struct ConditionType : IEquatable<ConditionType>
	{
		/// <summary>
		/// : this() initializes the auto-property backing fields, which a struct constructor must
		/// do before assigning properties. A default(ConditionType) bypasses these guards entirely.
		/// </summary>
		public ConditionType(string name, string localizedName, ConditionSemantics semantics)
			: this()
		{
			Enterprise.Common.Guard.CheckNotEmpty(name, "name");
			Enterprise.Common.Guard.CheckNotEmpty(localizedName, "localizedName");

			Name = name;
			LocalizedName = localizedName;
			Semantics = semantics;
		}

		public string Name { get; private set; }

		public string LocalizedName { get; private set; }

		public ConditionSemantics Semantics { get; private set; }


		#region Equatable<ConditionType> Members

		public bool Equals(ConditionType other)
		{
			return Name == other.Name && LocalizedName == other.LocalizedName && Semantics == other.Semantics;
		}

		#endregion

		#region Overrides of ValueType

		public override bool Equals(object obj)
		{
			return obj is ConditionType && Equals((ConditionType)obj);
		}

		public override int GetHashCode()
		{
			// XORs the two name hashes with Semantics cast to int, covering the same three fields
			// that Equals compares.
			return Name.GetHashCode() ^ LocalizedName.GetHashCode() ^ (int)Semantics;
		}

		public override string ToString()
		{
			// Returns only LocalizedName, so conditions with different Name or Semantics can print
			// identically.
			return LocalizedName;
		}

		#endregion

		#region Comparer operators

		public static bool operator ==(ConditionType left, ConditionType right)
		{
			// Plain value equality; a struct operand cannot be null, so no null check is needed.
			return left.Equals(right);
		}

		public static bool operator !=(ConditionType left, ConditionType right)
		{
			return !left.Equals(right);
		}

		#endregion
	}

	/// <summary>
	/// Represents an entry (i.e. element) of a closed set of entries.
	/// </summary>
	public struct DictionaryEntry : IEquatable<DictionaryEntry>
	{
		/// <summary>
		/// No guards here, so the name may be null, and Equals, GetHashCode and ToString each
		/// tolerate that.
		/// </summary>
		public DictionaryEntry(int id, string name)
			: this()
		{
			EntryId = id;
			LocalizedName = name;
		}

		public int EntryId { get; private set; }

		public string LocalizedName { get; private set; }

		public static DictionaryEntry Create<TEnum>(TEnum id, string name)
			where TEnum : struct
		{
			// Convert.ToInt32 yields the enum's numeric value, so a member with value 3 gives
			// EntryId 3.
			return new DictionaryEntry(Convert.ToInt32(id), name);
		}

		#region Equatable<DictionaryEntry> Members

		public bool Equals(DictionaryEntry other)
		{
			return EntryId == other.EntryId && LocalizedName == other.LocalizedName;
		}

		#endregion

		#region Overrides of ValueType

		public override bool Equals(object obj)
		{
			return obj is DictionaryEntry && Equals((DictionaryEntry)obj);
		}

		public override int GetHashCode()
		{
			// A null name hashes like the empty string. Null and "" then share a hash while
			// staying unequal, which keeps equal entries hashing alike.
			return EntryId.GetHashCode() ^ (LocalizedName ?? string.Empty).GetHashCode();
		}

		public override string ToString()
		{
			var name = LocalizedName;
			if (LocalizedName == null)
			{
				name = "#NULL#";
			}

			return string.Format(CultureInfo.InvariantCulture, "DictionaryEntry.Error({0}, {1})", EntryId, name);
		}

		#endregion

		#region Comparer operators

		public static bool operator ==(DictionaryEntry left, DictionaryEntry right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(DictionaryEntry left, DictionaryEntry right)
		{
			return !left.Equals(right);
		}

		#endregion
	}
}
