/*
 * Holds the antivirus exclusion settings: whether archives are skipped, an optional depth limit
 * for archive processing, and two nested subsets, one of file masks and one of e-mail addresses.
 * Each setter stores the value, fires SubsetAction when it is set, and then validates the property
 * by name. Each nested subset can be replaced through an explicit IAntivirusExclusionSettings
 * member typed by interface or through a public member typed by the concrete class. Both members
 * of a pair share one field, so they return the same object. The constructor leaves every field at
 * its CLR default, and declared defaults come only from DefaultPropertyValueAttribute.
 */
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

namespace Configuration.SecurityForExchange.Antivirus
{
	/// <summary>
	/// The configuration settings for a subset.
	/// </summary>
	[Enterprise.Configuration.Storage.ClusterStoredAttribute()]
	[Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
	public class AntivirusExclusionSettings : IAntivirusExclusionSettings
	{
		/// <summary>
		/// Change callback used by every setter below. It is also handed to a nested subset when
		/// that subset is replaced, and when it is null neither the notification nor the hand-off
		/// happens.
		/// </summary>
		private global::System.Action SubsetAction = null;
		private bool excludeArchives;
		private bool useMaximumDepth;
		/// <summary>
		/// The 1–128 range exists only on the MaximumDepth attribute, so the field itself can hold
		/// any int, including the 0 it has after construction.
		/// </summary>
		private int maximumDepth;
		private Enterprise.Configuration.Subsets.Antivirus.AntivirusExcludedFileMasksSettings excludedFileMasks;
		private Enterprise.Configuration.Subsets.Antivirus.AntivirusEmailExclusionListSettings excludedEmailAddresses;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AntivirusExclusionSettings" /> class.
		/// </summary>
		public AntivirusExclusionSettings()
		{
		}
		
		/// <summary>
		/// Gets or sets the exclude archives setting.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values = new object[] { false })]
		public virtual bool ExcludeArchives
		{
			get { return excludeArchives; }
			set
			{
				excludeArchives = value;
				if (SubsetAction != null) SubsetAction();
				
				// Validation runs after the value is stored and after SubsetAction fires, so a
				// value that fails validation has already been written and announced.
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ExcludeArchives");
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether to use maximum depth in archive.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values = new object[] { true })]
		public virtual bool UseMaximumDepth
		{
			get { return useMaximumDepth; }
			set
			{
				useMaximumDepth = value;
				// This flag is independent of MaximumDepth: turning it off does not change the
				// stored depth.
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "UseMaximumDepth");
			}
		}

		/// <summary>
		/// Gets or sets the maximum archive processing depth.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values = new object[] { 32 })]
		[Enterprise.Configuration.Validation.IntRangeValidatorAttribute(Ruleset="", LowerBound=1, UpperBound=128, Negated=false)]
		public virtual int MaximumDepth
		{
			get { return maximumDepth; }
			set
			{
				// Example: assigning 200 stores 200 and fires SubsetAction. Only then does
				// ValidateProperty run for MaximumDepth, whose attribute declares bounds of 1 to
				// 128 and a default of 32.
				maximumDepth = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "MaximumDepth");
			}
		}

		/// <summary>
		/// Interface-typed route to the file-mask subset. The cast below accepts only
		/// AntivirusExcludedFileMasksSettings, so another implementation of the interface throws
		/// InvalidCastException, while null passes the cast itself.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		Enterprise.Configuration.Subsets.Antivirus.IAntivirusExcludedFileMasksSettings IAntivirusExclusionSettings.ExcludedFileMasks
		{
			get { return excludedFileMasks; }
			set
			{
				CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Antivirus.AntivirusExcludedFileMasksSettings));
				excludedFileMasks = (Enterprise.Configuration.Subsets.Antivirus.AntivirusExcludedFileMasksSettings)value;
				
				if (SubsetAction != null) {
					// The callback is handed to the new subset before it fires once for the swap.
					CodeGenerationHelper.SetActionOnModify(excludedFileMasks, SubsetAction);
					SubsetAction();
				}
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ExcludedFileMasks");
			}
		}

		/// <summary>
		/// Gets or sets the list of masks which have to be excluded from processing.
		/// </summary>
		public virtual Enterprise.Configuration.Subsets.Antivirus.AntivirusExcludedFileMasksSettings ExcludedFileMasks
		{
			get { return excludedFileMasks; }
			set
			{
				// Same steps as the interface setter, so both routes are handled the same way;
				// when changing one body, change the other to match.
				CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Antivirus.AntivirusExcludedFileMasksSettings));
				excludedFileMasks = (Enterprise.Configuration.Subsets.Antivirus.AntivirusExcludedFileMasksSettings)value;
				
				if (SubsetAction != null) {
					CodeGenerationHelper.SetActionOnModify(excludedFileMasks, SubsetAction);
					SubsetAction();
				}
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ExcludedFileMasks");
			}
		}

		/// <summary>
		/// Interface-typed route to the e-mail exclusion subset. It shares its field with the
		/// public property below, and the cast requires the concrete class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
		Enterprise.Configuration.Subsets.Antivirus.IAntivirusEmailExclusionListSettings IAntivirusExclusionSettings.ExcludedEmailAddresses
		{
			get { return excludedEmailAddresses; }
			set
			{
				CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Antivirus.AntivirusEmailExclusionListSettings));
				excludedEmailAddresses = (Enterprise.Configuration.Subsets.Antivirus.AntivirusEmailExclusionListSettings)value;
				
				if (SubsetAction != null) {
					CodeGenerationHelper.SetActionOnModify(excludedEmailAddresses, SubsetAction);
					SubsetAction();
				}
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ExcludedEmailAddresses");
			}
		}

		/// <summary>
		/// Gets or sets the list of e-mail addresses which have to be excluded from processing.
		/// </summary>
		public virtual Enterprise.Configuration.Subsets.Antivirus.AntivirusEmailExclusionListSettings ExcludedEmailAddresses
		{
			get { return excludedEmailAddresses; }
			set
			{
				// Repeats the interface setter: check the value, cast it, hand it the callback and
				// fire the callback, then validate under the name ExcludedEmailAddresses.
				CodeGenerationHelper.CheckValue(value, typeof(Enterprise.Configuration.Subsets.Antivirus.AntivirusEmailExclusionListSettings));
				excludedEmailAddresses = (Enterprise.Configuration.Subsets.Antivirus.AntivirusEmailExclusionListSettings)value;
				
				if (SubsetAction != null) {
					CodeGenerationHelper.SetActionOnModify(excludedEmailAddresses, SubsetAction);
					SubsetAction();
				}
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "ExcludedEmailAddresses");
			}
		}
	}
}
