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
	[Enterprise.Configuration.Storage.FileStoredAttribute()]
	[Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
	public class AntispamIpWhitelistSettings : IAntispamIpWhitelistSettings
	{
		/// <summary>
		/// The owner callback fires on every change. It is never assigned in this class, so it
		/// stays null unless set from outside this code.
		/// </summary>
		private global::System.Action SubsetAction = null;
		private bool enabled;
		private InterfacesObservableList<IpListItem,IIpListItem> list;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AntispamIpWhitelistSettings" /> class.
		/// </summary>
		public AntispamIpWhitelistSettings()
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
				// The value is stored before the callback and validation run, so a rejected value
				// has already replaced the old one.
				enabled = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Enabled");
			}
		}

		/// <summary>
		/// Gets or sets the list of allowed IP addresses.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1104:ParametersInCollectionsShouldBeInvariant")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter")]
		System.Collections.Generic.IList<Configuration.SecurityForExchange.Antispam.Engine.IIpListItem> Enterprise.Configuration.Subsets.IEntityListSettings<Configuration.SecurityForExchange.Antispam.Engine.IIpListItem>.List
		{
			get { return list; }
			set
			{
				// Only the concrete observable list type is accepted; other list implementations
				// are checked before the cast.
				CodeGenerationHelper.CheckValue(value, typeof(InterfacesObservableList<IpListItem,IIpListItem>));
				list = (InterfacesObservableList<IpListItem,IIpListItem>)value;
				
				if (SubsetAction != null) {
					// The callback is attached to the new list so that later edits to its items
					// also reach the owner.
					CodeGenerationHelper.SetActionOnModify(list, SubsetAction);
					SubsetAction();
				}
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "List");
			}
		}

		/// <summary>
		/// Gets or sets the list of allowed IP addresses.
		/// </summary>
		public virtual IpListItem[] List
		{
			// This returns an array built from the list, so editing the array does not change the
			// stored list.
			get { return (IpListItem[])CodeGenerationHelper.ToArray<IpListItem>(list); }
			// This setter skips both the immediate callback and validation, and only hands the
			// callback to the rebuilt list.
			set { this.list = (InterfacesObservableList<IpListItem,IIpListItem>)CodeGenerationHelper.ToList<IpListItem>(typeof(InterfacesObservableList<IpListItem,IIpListItem>), value, SubsetAction); }
		}
	}
}
