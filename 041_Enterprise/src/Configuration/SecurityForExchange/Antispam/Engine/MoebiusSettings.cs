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
	[Enterprise.Configuration.Storage.FileStoredAttribute()]
	[Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
	public class MoebiusSettings : IMoebiusSettings
	{
		/// <summary>
		/// The owner callback stays null unless set from outside this code.
		/// </summary>
		private global::System.Action SubsetAction = null;
		private bool isMoebiusEnabled;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="MoebiusSettings" /> class.
		/// </summary>
		public MoebiusSettings()
		{
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether the Moebius technology is enabled.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values = new object[] { true })]
		public virtual bool IsMoebiusEnabled
		{
			get { return isMoebiusEnabled; }
			set
			{
				// The default attribute says true, but the field starts as false until defaults
				// are applied.
				isMoebiusEnabled = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "IsMoebiusEnabled");
			}
		}
	}
}
