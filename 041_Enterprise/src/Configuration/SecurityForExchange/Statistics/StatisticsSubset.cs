/*
 * Holds whether statistics are kept and for how long, as a count plus a unit. Each setter stores
 * the value, invokes SubsetAction when one is attached, and then validates by property name. Only
 * StorageDuration carries a range rule.
 */
namespace Configuration.SecurityForExchange.Statistics {
	using System;
	using Enterprise.Configuration;
	using Enterprise.Configuration.CodeGenerationHelpers;
	using Enterprise.Configuration.Persistence;
	using Enterprise.Configuration.Storage;
	using Enterprise.Configuration.Validation;
	
	[PersistenceGeneratedAttribute()]
	[ClusterStoredAttribute()]
	public class StatisticsSubset : IStatisticsSubset {
		/// <summary>
		/// Never assigned in this class. While it is null, setters skip the notification step.
		/// </summary>
		private System.Action SubsetAction;
		private bool storeStatistics;

		/// <summary>
		/// The empty constructor leaves this at 0, which is below the declared range of 1 to 999,
		/// until the property is set or defaults are applied from the attributes.
		/// </summary>
		private int storageDuration;

		private StatisticsStorageDurationUnit storageDurationUnit;

		public StatisticsSubset() {
		}

		[DefaultPropertyValueAttribute(Values = new object[] {
			true})]
		public virtual bool StoreStatistics {
			get {
				return this.storeStatistics;
			}
			set {
				this.storeStatistics = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "StoreStatistics");
			}
		}

		/// <summary>
		/// Allowed range is 1 to 999 inclusive in the chosen unit; default 1, so with the default
		/// unit statistics are kept 1 day. 0 or 1000 fails validation, but only after being stored
		/// and announced.
		/// </summary>
		[IntRangeValidatorAttribute(LowerBound = 1, UpperBound = 999, Negated = false, Ruleset = "")]
		[DefaultPropertyValueAttribute(Values = new object[] {
			1})]
		public virtual int StorageDuration {
			get {
				return this.storageDuration;
			}
			set {
				this.storageDuration = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "StorageDuration");
			}
		}

		/// <summary>
		/// A duration of 30 with the Day unit reads as thirty days. The unit has no range rule of
		/// its own.
		/// </summary>
		[DefaultPropertyValueAttribute(Values = new object[] {
			StatisticsStorageDurationUnit.Day})]
		public virtual StatisticsStorageDurationUnit StorageDurationUnit {
			get {
				return this.storageDurationUnit;
			}
			set {
				this.storageDurationUnit = value;
				if ((this.SubsetAction != null)) {
					this.SubsetAction();
				}
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "StorageDurationUnit");
			}
		}
	}
}
