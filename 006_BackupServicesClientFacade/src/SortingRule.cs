/*
 * A COM-marshalable sort specification made of a column name and a direction, which is kept as a
 * raw int field and exposed as ListSortDirection. Equality compares the name (ordinal and
 * case-sensitive) and the direction, and the hash combines the same two parts, so the struct works
 * as a dictionary key.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Expando;

#endregion

namespace BackupServices.ClientFacade
{
    [Guid("90DACBD8-A003-43ac-8024-69DC5746F630")]
	[ComVisible(true)]

	[StructLayout(LayoutKind.Sequential)]
	
    public struct SortingRule : IEquatable<SortingRule>
    {
        #region Fields

        [MarshalAs(UnmanagedType.BStr)]
        public string ColumnName;
        
        /// <summary>
        /// A default-initialized struct holds 0 here, which maps to ListSortDirection.Ascending.
        /// </summary>
        private int _sortDirection;

        #endregion

        #region Properties

        public ListSortDirection SortDirection
        {
            get { return (ListSortDirection) _sortDirection; }
            set { _sortDirection = (int) value; }
        }

        #endregion

        #region IEquatable<SortingRule>

        public bool Equals(SortingRule other)
        {
            return (ColumnName == other.ColumnName) && (SortDirection == other.SortDirection);
        }

        public override bool Equals(object obj)
        {
            return (obj is SortingRule) && Equals((SortingRule) obj);
        }

        #endregion

        #region Methods

        public override int GetHashCode()
        {
            // A null ColumnName hashes as an empty string; null and empty are unequal in Equals,
            // but sharing a hash is allowed.
            return (ColumnName ?? string.Empty).GetHashCode() ^ SortDirection.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                @"SortingRule({0}, {1})", ColumnName ?? "#NULL#", SortDirection);
        }

        public static bool operator ==(SortingRule left, SortingRule right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SortingRule left, SortingRule right)
        {
            return !(left == right);
        }

        #endregion
    }
}
