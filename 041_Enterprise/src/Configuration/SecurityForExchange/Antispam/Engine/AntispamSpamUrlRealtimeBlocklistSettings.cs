/*
 * Holds the settings of a DNS blocklist subset: an enabled flag and a list of DnsListItem entries.
 * Each setter stores its value, runs SubsetAction when one is set, and then calls
 * CodeGenerationHelper.ValidateProperty with the property name. The list field can be reached two
 * ways: as an IList of IDnsListItem through the IEntityListSettings interface, or as a DnsListItem
 * array through the public List property. Both routes read and write the same field.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Enterprise;
using Enterprise.Configuration;
using Enterprise.Configuration.CodeGenerationHelpers;
using Enterprise.Configuration.Formatters;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Serialization;
using Enterprise.Configuration.Subsets;
using Enterprise.Configuration.Validation;
using System.Xml.Serialization;

namespace Configuration.SecurityForExchange.Antispam.Engine
{
	/// <summary>
	/// The configuration settings for a subset.
	/// </summary>
	[Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
	[Enterprise.Configuration.Storage.FileStoredAttribute()]
	public class AntispamSpamUrlRealtimeBlocklistSettings : IAntispamSpamUrlRealtimeBlocklistSettings
	{
		/// <summary>
		/// Change callback that every setter checks. While it is null, setters only store and
		/// validate.
		/// </summary>
		private global::System.Action SubsetAction = null;
		private bool enabled;
		private InterfacesObservableList<DnsListItem,IDnsListItem> list;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AntispamSpamUrlRealtimeBlocklistSettings" /> class.
		/// </summary>
		public AntispamSpamUrlRealtimeBlocklistSettings()
		{
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether this subset is enabled.
		/// </summary>
		public virtual bool Enabled
		{
			get { return enabled; }
			set
			{
				enabled = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Enabled");
			}
		}

		/// <summary>
		/// Gets or sets the list of blocklist servers.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1104:ParametersInCollectionsShouldBeInvariant")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter")]
		System.Collections.Generic.IList<Configuration.SecurityForExchange.Antispam.Engine.IDnsListItem> Enterprise.Configuration.Subsets.IEntityListSettings<Configuration.SecurityForExchange.Antispam.Engine.IDnsListItem>.List
		{
			get { return list; }
			set
			{
				// The cast below accepts only the concrete InterfacesObservableList type. Any
				// other IList implementation throws InvalidCastException at the cast, while null
				// passes the cast itself.
				CodeGenerationHelper.CheckValue(value, typeof(InterfacesObservableList<DnsListItem,IDnsListItem>));
				list = (InterfacesObservableList<DnsListItem,IDnsListItem>)value;
				
				if (SubsetAction != null) {
					// The callback is handed to the new list through SetActionOnModify before it
					// fires once for the replacement. Both steps are skipped when the callback is
					// null.
					CodeGenerationHelper.SetActionOnModify(list, SubsetAction);
					SubsetAction();
				}
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "List");
			}
		}

		/// <summary>
		/// Gets or sets the list of blocklist servers.
		/// </summary>
		public virtual DnsListItem[] List
		{
			// Reads convert the field with ToArray. Writes rebuild the field with ToList and pass
			// SubsetAction along, but unlike the interface setter they neither fire SubsetAction
			// nor call ValidateProperty.
			get { return (DnsListItem[])CodeGenerationHelper.ToArray<DnsListItem>(list); }
			set { this.list = (InterfacesObservableList<DnsListItem,IDnsListItem>)CodeGenerationHelper.ToList<DnsListItem>(typeof(InterfacesObservableList<DnsListItem,IDnsListItem>), value, SubsetAction); }
		}
	}
}
