using System;
using Enterprise.Configuration;
using Enterprise.Configuration.Storage;

namespace Configuration.SecurityForExchange.ScanExcludedItem
{
	/// <summary>
	/// Item excluded from scanning.
	/// </summary>
	[FileStored]
	public interface IScanExcludedItem
	{
		/// <summary>
		/// Globally unique identifier to search an item in the collection.
		/// </summary>
		Guid ItemGuid { get; set; }

		/// <summary>
		/// Raw value of the exclusion parameter.
		/// </summary>
		string RawExclusionValue { get; set; }

		/// <summary>
		/// Flag that indicates if <see cref="RawExclusionValue"/> is the value of the container object or a leaf.
		/// </summary>
		bool IsContainer { get; set; }
	}

	/// <summary>
	/// Additional information about the item excluded from scanning.
	/// </summary>
	public interface IExpandedScanExcludedItem
	{
		/// <summary>
		/// User's email address.
		/// </summary>
		string Email { get; set; }

		/// <summary>
		/// Legacy exchange distiguished name of the user.
		/// </summary>
		string LegacyExchangeDn { get; set; }

		/// <summary>
		/// Name of the mailbox folder.
		/// </summary>
		string MailboxFolderName { get; set; }

		/// <summary>
		/// Translated to a human-readable form <see cref="IScanExcludedItem.RawExclusionValue"/>.
		/// Used as a value of the grid column.
		/// </summary>
		string DisplayName { get; set; }
	}
}
