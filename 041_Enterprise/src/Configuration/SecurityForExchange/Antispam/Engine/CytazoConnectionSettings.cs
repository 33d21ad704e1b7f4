using System;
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
	public class CytazoConnectionSettings : ICytazoConnectionSettings
	{
		/// <summary>
		/// The owner callback stays null unless set from outside this code, and then the setter
		/// only validates.
		/// </summary>
		private global::System.Action SubsetAction = null;
		private bool useProxy;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CytazoConnectionSettings" /> class.
		/// </summary>
		public CytazoConnectionSettings()
		{
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether to use proxy server for CYTAZO connections.
		/// </summary>
		public virtual bool UseProxy
		{
			get { return useProxy; }
			set
			{
				// No default attribute is declared, so this starts as false.
				useProxy = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "UseProxy");
			}
		}
	}
}
