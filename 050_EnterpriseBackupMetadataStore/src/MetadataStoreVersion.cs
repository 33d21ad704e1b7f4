using System;
using System.Xml.Serialization;
using Enterprise.Common;

namespace Enterprise.Backup.MetadataStore
{
    /// <summary>
    /// This class represents information about version of the metadata 
    /// database structure.
    /// </summary>
    public struct MetadataStoreVersion : IEquatable<MetadataStoreVersion>
    {
        /// <summary>
        /// Chaining to this() is required in a struct constructor before its properties can be
        /// assigned.
        /// </summary>
        public MetadataStoreVersion(string versionName, uint majorNumber)
            : this()
        {
            // An empty or null name is rejected here and in the setter, so only a
            // default-constructed value can hold a null name.
            VersionName = Guard.GetNotEmpty(versionName, "versionName");
            MajorNumber = majorNumber;
        }

        private string _versionName;
        
        /// <summary>
        /// Version name, like "3.0".
        /// </summary>
        [XmlAttribute]
        public string VersionName
        {
            get { return _versionName; }
            set { _versionName = Guard.GetNotEmpty(value, "VersionName"); }
        }

        /// <summary>
        /// Version major numner - it is being used when checking compatibility between 
        /// version of Metadata Store assembly and version of the metadata database.
        /// </summary>
        [XmlAttribute]
        public uint MajorNumber { get; set; }

        #region Equality ----------------------------

        /// <summary>
        /// Name and number are concatenated without a separator, e.g. "3.0" and 3 give "3.03".
        /// </summary>
        public override string ToString()
        {
            return VersionName + MajorNumber;
        }

        #region IEquatable<MetadataStoreVersion> Members

        /// <summary>
        /// Note that two versions are considered to be the same, if their 
        /// <see cref="MajorNumber"/> are equal. 
        /// </summary>
        /// <param name="other">Version to compare to.</param>
        /// <returns>True, if this version is compatible with the passed version.</returns>
        public bool Equals(MetadataStoreVersion other)
        {
            // Only MajorNumber is compared; "3.0" and "3.1" with the same major number count as
            // equal.
            return other.MajorNumber == MajorNumber;
        }

        #endregion

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj.GetType() == typeof (MetadataStoreVersion) && Equals((MetadataStoreVersion) obj);
        }

        public override int GetHashCode()
        {
            // Hashing only MajorNumber keeps the hash consistent with Equals.
            return MajorNumber.GetHashCode();
        }

        public static bool operator ==(MetadataStoreVersion left, MetadataStoreVersion right)
        {
            return left.Equals(right);
        }
        
        public static bool operator !=(MetadataStoreVersion left, MetadataStoreVersion right)
        {
            return !left.Equals(right);
        }

        #endregion
    }
}
