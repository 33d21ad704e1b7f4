/*
 * Holds one flag recording whether an antivirus update transaction is in progress. The setter
 * stores it, invokes SubsetAction when one is attached, and then validates by name.
 */
namespace Configuration.SecurityForExchange.Updates {
	using System;
	using Enterprise.Configuration;
	using Enterprise.Configuration.Persistence;
	using Enterprise.Configuration.Storage;
	
	[FileStoredAttribute()]
	[PersistenceGeneratedAttribute()]
	public class AntivirusUpdaterTransactionSubset : IAntivirusUpdaterTransactionSubset {
		
		/// <summary>
		/// Never assigned in this class, so by default setting the flag only stores and validates
		/// it.
		/// </summary>
		private System.Action SubsetAction;
		
		private bool updateTransactionIsInProgress;
		
		public AntivirusUpdaterTransactionSubset() {
		}
		
		public virtual bool UpdateTransactionIsInProgress {
			get {
				return this.updateTransactionIsInProgress;
			}
			set {
				this.updateTransactionIsInProgress = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "UpdateTransactionIsInProgress");
			}
		}
	}
}
