/*
 * Keeps a single update-in-progress flag, which is stored, announced through SubsetAction when one
 * is attached, and then validated by name.
 */
namespace Enterprise.Configuration.Subsets.Updates {
	using System;
	using Enterprise.Configuration;
	using Enterprise.Configuration.Persistence;
	
	[PersistenceGeneratedAttribute()]
	public class UpdaterTransactionSubset : IUpdaterTransactionSubset {
		
		private System.Action SubsetAction;
		
		/// <summary>
		/// Starts false under the empty constructor.
		/// </summary>
		private bool updateTransactionIsInProgress;
		
		public UpdaterTransactionSubset() {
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
				// The shortened CodeGenerationHelpers name resolves through the enclosing
				// Enterprise.Configuration namespace.
				CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "UpdateTransactionIsInProgress");
			}
		}
	}
}
