/*
 * Holds an on/off switch and a list of EmailListItem entries for the antispam e-mail exclusion
 * list, in a file-stored settings object. The list is kept as an InterfacesObservableList and
 * exposed two ways. A public array property is converted through CodeGenerationHelper.ToArray and
 * ToList. An explicit IEntityListSettings<IEmailListItem>.List returns and accepts the list object
 * itself. Both paths write the same _listField.
 */
using System;
using Enterprise.Configuration;
using Enterprise.Configuration.CodeGenerationHelpers;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Validation;


namespace Configuration.SecurityForExchange.Antispam.BusinessRules
{
	[Enterprise.Configuration.Storage.FileStored]
	[Enterprise.Configuration.Persistence.PersistenceGenerated]
	public class AntispamEmailExclusionListSettings : IAntispamEmailExclusionListSettings
	{
		private System.Action SubsetAction;
		private bool _enabledField;
		/// <summary>
		/// Backing list for both List properties. Its element type is EmailListItem, while the
		/// interface view sees IEmailListItem.
		/// </summary>
		private Enterprise.Configuration.Persistence.InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem, Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem> _listField;
		
		public virtual bool Enabled {
			
			get {
				return _enabledField;
			}
			set {
				_enabledField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "Enabled");
			}
		}

		
		/// <summary>
		/// Unlike the other setters, this one passes SubsetAction into ToList and neither invokes
		/// the callback nor calls ValidateProperty itself.
		/// </summary>
		public virtual Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem[] List {
			
			get {
				return ((Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem[])(CodeGenerationHelper.ToArray<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem>(_listField)));
			}
			set {
				_listField = ((Enterprise.Configuration.Persistence.InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem, Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem>)(CodeGenerationHelper.ToList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem>(typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem, Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem>), value, this.SubsetAction)));
			}
		}
		
		/// <summary>
		/// The explicit view returns the stored list object rather than an array. Its setter checks
		/// and casts the value, hands the callback to the list through SetActionOnModify, invokes
		/// it, and validates List.
		/// </summary>
		System.Collections.Generic.IList<Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem> Enterprise.Configuration.Subsets.IEntityListSettings<Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem>.List {
			
			get {
				return _listField;
			}
			set {
				CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Persistence.InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem, Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem>));
				_listField = ((Enterprise.Configuration.Persistence.InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem, Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem>)(value));
				
				if ((this.SubsetAction != null)) {
			        CodeGenerationHelper.SetActionOnModify(_listField, this.SubsetAction);
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "List");
			}
		}
	}
}
