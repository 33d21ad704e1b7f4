/*
 * Groups five AntispamAction objects in a file-stored settings object, one per verdict category:
 * Clean, Spam, ProbableSpam, Blacklisted and Formal. Each category is exposed twice: as a public
 * AntispamAction property, and as an explicit IAntispamActionSettings property typed as
 * IAntispamAction. Both properties of a pair read and write the same field, so a change made
 * through one is seen through the other. Setters check the value against AntispamAction and cast
 * it. When this object has a SubsetAction, they hand it to the new child through SetActionOnModify
 * and invoke it. They then validate by property name.
 */
using System;
using Enterprise.Common.Localizing;
using Enterprise.Configuration;
using Enterprise.Configuration.CodeGenerationHelpers;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Validation;


namespace Configuration.SecurityForExchange.Antispam.BusinessRules
{
	[Enterprise.Configuration.Storage.FileStored]
	[Enterprise.Configuration.Persistence.PersistenceGenerated]
	public class AntispamActionSettings : IAntispamActionSettings
	{
		/// <summary>
		/// Parent change callback. Setters hand it to each newly assigned child through
		/// SetActionOnModify and then invoke it, but only when it is not null.
		/// </summary>
		private System.Action SubsetAction;
		/// <summary>
		/// Fields hold references, so assigning one AntispamAction instance to two categories makes
		/// them share it. For example, after Spam and ProbableSpam both get instance A, setting
		/// A.Action changes what both categories report.
		/// </summary>
		private AntispamAction _cleanField;
		private AntispamAction _spamField;
		private AntispamAction _probableSpamField;
		private AntispamAction _blacklistedField;
		private AntispamAction _formalField;

		/// <summary>
		/// CheckValue with typeof(AntispamAction) runs before the cast. The callback is handed on
		/// and invoked only when this object has one, while ValidateProperty runs either way.
		/// </summary>
		[LocalizationId(ResourceName = "Antispam_Clean")]
		public virtual AntispamAction Clean {
			
			get {
				return _cleanField;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(AntispamAction));
				_cleanField = ((AntispamAction)(value));
				
				if ((this.SubsetAction != null)) {
			        CodeGenerationHelper.SetActionOnModify(_cleanField, this.SubsetAction);
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "Clean");
			}
		}

		
		/// <summary>
		/// Interface-typed twin of Clean. An incoming IAntispamAction reaches CheckValue before the
		/// cast to AntispamAction. The LocalizationId resource name is the same as on the public
		/// property, so both views share one label.
		/// </summary>
		[LocalizationId(ResourceName = "Antispam_Clean")]
		IAntispamAction IAntispamActionSettings.Clean {
			
			get {
				return _cleanField;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(AntispamAction));
				_cleanField = ((AntispamAction)(value));
				
				if ((this.SubsetAction != null)) {
			        CodeGenerationHelper.SetActionOnModify(_cleanField, this.SubsetAction);
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "Clean");
			}
		}

		
		/// <summary>
		/// Same check, cast, callback and validate sequence as Clean, writing _spamField, which the
		/// explicit twin below also writes.
		/// </summary>
		[LocalizationId(ResourceName = "Antispam_Spam")]
		public virtual AntispamAction Spam {
			
			get {
				return _spamField;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(AntispamAction));
				_spamField = ((AntispamAction)(value));
				
				if ((this.SubsetAction != null)) {
			        CodeGenerationHelper.SetActionOnModify(_spamField, this.SubsetAction);
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "Spam");
			}
		}

		
		[LocalizationId(ResourceName = "Antispam_Spam")]
		IAntispamAction IAntispamActionSettings.Spam {
			
			get {
				return _spamField;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(AntispamAction));
				_spamField = ((AntispamAction)(value));
				
				if ((this.SubsetAction != null)) {
			        CodeGenerationHelper.SetActionOnModify(_spamField, this.SubsetAction);
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "Spam");
			}
		}

		
		/// <summary>
		/// Writes _probableSpamField. The explicit twin below shares the field and the
		/// Antispam_ProbableSpam resource name.
		/// </summary>
		[LocalizationId(ResourceName = "Antispam_ProbableSpam")]
		public virtual AntispamAction ProbableSpam {
			
			get {
				return _probableSpamField;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(AntispamAction));
				_probableSpamField = ((AntispamAction)(value));
				
				if ((this.SubsetAction != null)) {
			        CodeGenerationHelper.SetActionOnModify(_probableSpamField, this.SubsetAction);
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "ProbableSpam");
			}
		}

		
		[LocalizationId(ResourceName = "Antispam_ProbableSpam")]
		IAntispamAction IAntispamActionSettings.ProbableSpam {
			
			get {
				return _probableSpamField;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(AntispamAction));
				_probableSpamField = ((AntispamAction)(value));
				
				if ((this.SubsetAction != null)) {
			        CodeGenerationHelper.SetActionOnModify(_probableSpamField, this.SubsetAction);
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "ProbableSpam");
			}
		}

		
		/// <summary>
		/// Writes _blacklistedField through the same steps, and validates under the name
		/// Blacklisted from either property.
		/// </summary>
		[LocalizationId(ResourceName = "Antispam_Blacklisted")]
		public virtual AntispamAction Blacklisted {
			
			get {
				return _blacklistedField;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(AntispamAction));
				_blacklistedField = ((AntispamAction)(value));
				
				if ((this.SubsetAction != null)) {
			        CodeGenerationHelper.SetActionOnModify(_blacklistedField, this.SubsetAction);
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "Blacklisted");
			}
		}

		
		[LocalizationId(ResourceName = "Antispam_Blacklisted")]
		IAntispamAction IAntispamActionSettings.Blacklisted {
			
			get {
				return _blacklistedField;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(AntispamAction));
				_blacklistedField = ((AntispamAction)(value));
				
				if ((this.SubsetAction != null)) {
			        CodeGenerationHelper.SetActionOnModify(_blacklistedField, this.SubsetAction);
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "Blacklisted");
			}
		}

		
		/// <summary>
		/// Writes _formalField. Both this property and its twin validate under the name Formal.
		/// </summary>
		[LocalizationId(ResourceName = "Antispam_Formal")]
		public virtual AntispamAction Formal {
			
			get {
				return _formalField;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(AntispamAction));
				_formalField = ((AntispamAction)(value));
				
				if ((this.SubsetAction != null)) {
			        CodeGenerationHelper.SetActionOnModify(_formalField, this.SubsetAction);
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "Formal");
			}
		}

		
		[LocalizationId(ResourceName = "Antispam_Formal")]
		IAntispamAction IAntispamActionSettings.Formal {
			
			get {
				return _formalField;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(AntispamAction));
				_formalField = ((AntispamAction)(value));
				
				if ((this.SubsetAction != null)) {
			        CodeGenerationHelper.SetActionOnModify(_formalField, this.SubsetAction);
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "Formal");
			}
		}
	}
}
