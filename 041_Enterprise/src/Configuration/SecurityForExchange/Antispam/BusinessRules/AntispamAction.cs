/*
 * Holds how one antispam verdict is handled: the filter action value, a flag for adding a spam
 * confidence header, a flag and text for a subject prefix, and a flag for backing up the message.
 * Every setter stores its field, then invokes the private SubsetAction callback if one is set,
 * then passes the property name to CodeGenerationHelper.ValidateProperty, so both the callback and
 * validation see the new value.
 */
using System;
using Configuration.SecurityForExchange.Antispam.Engine;
using Enterprise.Configuration;
using Enterprise.Configuration.CodeGenerationHelpers;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Validation;


namespace Configuration.SecurityForExchange.Antispam.BusinessRules
{
	[Enterprise.Configuration.Persistence.PersistenceGenerated]
	public class AntispamAction : IAntispamAction
	{
		/// <summary>
		/// Change callback invoked after any property write. AntispamActionSettings passes its own
		/// callback, together with each child object, to SetActionOnModify. While this is null,
		/// setters only store and validate.
		/// </summary>
		private System.Action SubsetAction;
		private AntispamFilterAction _actionField;
		private bool _addSpamConfidenceLevelHeaderField;
		private bool _addSubjectPrefixField;
		/// <summary>
		/// SubjectPrefix is stored separately from AddSubjectPrefix, and neither setter reads or
		/// changes the other.
		/// </summary>
		private string _subjectPrefixField;
		private bool _backupMessageField;

		public virtual AntispamFilterAction Action {
			
			get {
				return _actionField;
			}
			set {
				_actionField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "Action");
			}
		}

		
		public virtual bool AddSpamConfidenceLevelHeader {
			
			get {
				return _addSpamConfidenceLevelHeaderField;
			}
			set {
				_addSpamConfidenceLevelHeaderField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "AddSpamConfidenceLevelHeader");
			}
		}

		
		public virtual bool AddSubjectPrefix {
			
			get {
				return _addSubjectPrefixField;
			}
			set {
				_addSubjectPrefixField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "AddSubjectPrefix");
			}
		}

		
		public virtual string SubjectPrefix {
			
			get {
				return _subjectPrefixField;
			}
			set {
				_subjectPrefixField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "SubjectPrefix");
			}
		}

		
		public virtual bool BackupMessage {
			
			get {
				return _backupMessageField;
			}
			set {
				_backupMessageField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "BackupMessage");
			}
		}
	}
}
