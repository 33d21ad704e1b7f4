/*
 * Holds an Enabled switch and a list of EmailListItem entries behind
 * IEntityListSettings<IEmailListItem>. It has the same member shape as
 * AntispamEmailExclusionListSettings but carries no FileStored attribute. The list lives in one
 * InterfacesObservableList field, reached through a public array property and an explicit
 * interface property.
 */
using System;
using Enterprise.Configuration;
using Enterprise.Configuration.CodeGenerationHelpers;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Validation;


namespace Enterprise.Configuration.Subsets
{
	[Enterprise.Configuration.Persistence.PersistenceGenerated]
	public class EntityListSettings : IEntityListSettings<Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem>
	{
		private System.Action SubsetAction;
		private bool _enabledField;
		/// <summary>
		/// Single store for both List views. Writes through either property replace this field, so
		/// the other view sees the new list.
		/// </summary>
		private Enterprise.Configuration.Persistence.InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.EmailListItem, Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem> _listField;
		
		/// <summary>
		/// Stores the switch, invokes SubsetAction when present, then validates Enabled. The list
		/// is left untouched, so disabling keeps its entries.
		/// </summary>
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
		/// The getter converts through ToArray. The setter builds the list with ToList, passing
		/// SubsetAction in, and does not call ValidateProperty here.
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
		/// Returns the list object itself. The setter checks the type, casts, attaches and invokes
		/// the callback when one exists, then validates List.
		/// </summary>
		System.Collections.Generic.IList<Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem> IEntityListSettings<Enterprise.Configuration.Subsets.Miscellaneous.IEmailListItem>.List {
			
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
