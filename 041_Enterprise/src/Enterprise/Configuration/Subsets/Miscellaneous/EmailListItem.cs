/*
 * Wraps one e-mail list entry as a string, using the same store, notify, validate setter order as
 * the settings types.
 */
using System;
using Enterprise.Configuration;
using Enterprise.Configuration.CodeGenerationHelpers;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Validation;


namespace Enterprise.Configuration.Subsets.Miscellaneous
{
	[Enterprise.Configuration.Persistence.PersistenceGenerated]
	public class EmailListItem : IEmailListItem
	{
		private System.Action SubsetAction;
		private string _item;
		
		/// <summary>
		/// XmlText makes XmlSerializer write Item as the element's text content rather than as a
		/// child element.
		/// </summary>
		[System.Xml.Serialization.XmlText(DataType="")]
		public virtual string Item {
			
			get {
				return _item;
			}
			set {
				_item = ((string)(value));
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "Item");
			}
		}
	}
}
