/*
 * Persists a single flag saying whether an anti-spam update transaction is under way, using the
 * same store, notify and validate setter as the other subsets.
 */
namespace Configuration.SecurityForExchange.Updates {
	using System;
	using Enterprise.Configuration;
	using Enterprise.Configuration.Persistence;
	using Enterprise.Configuration.Storage;
	
	[FileStoredAttribute()]
	[PersistenceGeneratedAttribute()]
	public class AntispamUpdaterTransactionSubset : IAntispamUpdaterTransactionSubset {
		
		private System.Action SubsetAction;
		
		/// <summary>
		/// Starts false under the empty constructor and has no default attribute.
		/// </summary>
		private bool updateTransactionIsInProgress;
		
		public AntispamUpdaterTransactionSubset() {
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
