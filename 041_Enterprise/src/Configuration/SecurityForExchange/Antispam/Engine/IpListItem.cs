using System;
using System.Xml;
using Enterprise;
using Enterprise.Configuration.CodeGenerationHelpers;
using Enterprise.Configuration.Database;
using Enterprise.Configuration.Miscellaneous;
using Enterprise.Configuration.Persistence;
using System.Xml.Serialization;

namespace Configuration.SecurityForExchange.Antispam.Engine
{
	/// <summary>
	/// Represents an item of an IP address list.
	/// </summary>
	[Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
	public class IpListItem : IIpListItem
	{
		/// <summary>
		/// The callback lets a change to one item reach the owner of the list that holds it.
		/// </summary>
		private global::System.Action SubsetAction = null;
		private string item;
		/// <summary>
		/// Initializes a new instance of the <see cref="IpListItem" /> class.
		/// </summary>
		public IpListItem()
		{
		}
		
		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		[global::System.Xml.Serialization.XmlText(DataType="")]
		public virtual string Item
		{
			get { return item; }
			set
			{
				// The text is stored as XML element text, so it is serialized as the element's
				// content and not as an attribute.
				item = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Item");
			}
		}
	}
}
