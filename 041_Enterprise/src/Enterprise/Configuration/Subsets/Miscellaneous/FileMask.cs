using System;
using System.Xml;
using Enterprise;
using Enterprise.Configuration.CodeGenerationHelpers;
using Enterprise.Configuration.Database;
using Enterprise.Configuration.Miscellaneous;
using Enterprise.Configuration.Persistence;
using System.Xml.Serialization;

namespace Enterprise.Configuration.Subsets.Miscellaneous
{
	/// <summary>
	/// Represents a file mask.
	/// </summary>
	[Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
	public class FileMask : IFileMask
	{
		/// <summary>
		/// The callback carries a change to one mask up to the owner of its list.
		/// </summary>
		private global::System.Action SubsetAction = null;
		private string item;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="FileMask" /> class.
		/// </summary>
		public FileMask()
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
				// The mask text is serialized as XML element text and stored before validation
				// runs.
				item = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Item");
			}
		}
	}
}
