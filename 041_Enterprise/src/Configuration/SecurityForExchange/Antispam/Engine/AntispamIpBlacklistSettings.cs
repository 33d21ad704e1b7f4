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
	public class AntispamIpBlacklistSettings : IAntispamIpBlacklistSettings
	{
		/// <summary>
		/// The owner callback fires on every change. It is never assigned in this class, so it
		/// stays null unless set from outside this code, and then the setters only validate.
		/// </summary>
		private global::System.Action SubsetAction = null;
		private bool enabled;
		private InterfacesObservableList<IpListItem,IIpListItem> list;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AntispamIpBlacklistSettings" /> class.
		/// </summary>
		public AntispamIpBlacklistSettings()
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
				// The value is stored before the callback and validation run, so a value that
				// fails validation has already replaced the old one.
				enabled = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Enabled");
			}
		}

		/// <summary>
		/// Gets or sets the list of blocked IP addresses.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1104:ParametersInCollectionsShouldBeInvariant")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter")]
		System.Collections.Generic.IList<Configuration.SecurityForExchange.Antispam.Engine.IIpListItem> Enterprise.Configuration.Subsets.IEntityListSettings<Configuration.SecurityForExchange.Antispam.Engine.IIpListItem>.List
		{
			get { return list; }
			set
			{
				// Only the concrete observable list type is accepted here; a plain list passed
				// through the interface is checked before the cast.
				CodeGenerationHelper.CheckValue(value, typeof(InterfacesObservableList<IpListItem,IIpListItem>));
				list = (InterfacesObservableList<IpListItem,IIpListItem>)value;
				
				if (SubsetAction != null) {
					// The callback is attached to the new list so that later edits to its items
					// also reach the owner, not just the swap of the whole list.
					CodeGenerationHelper.SetActionOnModify(list, SubsetAction);
					SubsetAction();
				}
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "List");
			}
		}

		/// <summary>
		/// Gets or sets the list of blocked IP addresses.
		/// </summary>
		public virtual IpListItem[] List
		{
			// This returns an array built from the list, so editing the array does not change the
			// stored list.
			get { return (IpListItem[])CodeGenerationHelper.ToArray<IpListItem>(list); }
			// This setter skips both the immediate callback and validation. The callback is only
			// handed to the rebuilt list, so replacing the whole list this way does not notify the
			// owner by itself.
			set { this.list = (InterfacesObservableList<IpListItem,IIpListItem>)CodeGenerationHelper.ToList<IpListItem>(typeof(InterfacesObservableList<IpListItem,IIpListItem>), value, SubsetAction); }
		}
	}
}
