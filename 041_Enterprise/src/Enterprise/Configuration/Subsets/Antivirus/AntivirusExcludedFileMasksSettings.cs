/*
 * Holds the file masks excluded from antivirus processing, together with an enabled flag.
 * AntivirusExclusionSettings stores one instance and hands it its SubsetAction when replacing it.
 * One list field is exposed twice: as an IList of IFileMask through IEntityListSettings, and as a
 * FileMask array through the public List property. Each setter stores the value, notifies through
 * SubsetAction when it is set, and then validates by property name.
 */
using System;
using System.Collections.Generic;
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
using Enterprise.Configuration.Subsets.Miscellaneous;

namespace Enterprise.Configuration.Subsets.Antivirus
{
	/// <summary>
	/// The configuration settings for a subset.
	/// </summary>
	[Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
	public class AntivirusExcludedFileMasksSettings : IAntivirusExcludedFileMasksSettings
	{
		/// <summary>
		/// Callback fired by the setters and handed to a replacement list. When it is null, only
		/// storing and validation happen.
		/// </summary>
		private global::System.Action SubsetAction = null;
		private bool enabled;
		/// <summary>
		/// Each FileMask holds one string Item, and nothing in this class checks the mask text.
		/// </summary>
		private InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.FileMask,Enterprise.Configuration.Subsets.Miscellaneous.IFileMask> list;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AntivirusExcludedFileMasksSettings" /> class.
		/// </summary>
		public AntivirusExcludedFileMasksSettings()
		{
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether this subset is enabled.
		/// </summary>
		public virtual bool Enabled
		{
			get { return enabled; }
			set
			{
				enabled = value;
				if (SubsetAction != null) SubsetAction();
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "Enabled");
			}
		}

		/// <summary>
		/// Gets or sets the list of excluded file masks.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1104:ParametersInCollectionsShouldBeInvariant")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter")]
		System.Collections.Generic.IList<Enterprise.Configuration.Subsets.Miscellaneous.IFileMask> Enterprise.Configuration.Subsets.IEntityListSettings<Enterprise.Configuration.Subsets.Miscellaneous.IFileMask>.List
		{
			get { return list; }
			set
			{
				// The cast below accepts only the concrete InterfacesObservableList of FileMask.
				// Any other IList of IFileMask throws InvalidCastException, while null passes the
				// cast itself.
				CodeGenerationHelper.CheckValue(value, typeof(InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.FileMask,Enterprise.Configuration.Subsets.Miscellaneous.IFileMask>));
				list = (InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.FileMask,Enterprise.Configuration.Subsets.Miscellaneous.IFileMask>)value;
				
				if (SubsetAction != null) {
					// Both the hand-off and the single firing are skipped when the callback is
					// null.
					CodeGenerationHelper.SetActionOnModify(list, SubsetAction);
					SubsetAction();
				}
				
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this, "List");
			}
		}

		/// <summary>
		/// Gets or sets the list of excluded file masks.
		/// </summary>
		public virtual Enterprise.Configuration.Subsets.Miscellaneous.FileMask[] List
		{
			// The array getter goes through ToArray. The array setter rebuilds the field through
			// ToList with SubsetAction, but skips the notification and the ValidateProperty call
			// that the interface setter makes.
			get { return (Enterprise.Configuration.Subsets.Miscellaneous.FileMask[])CodeGenerationHelper.ToArray<Enterprise.Configuration.Subsets.Miscellaneous.FileMask>(list); }
			set { this.list = (InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.FileMask,Enterprise.Configuration.Subsets.Miscellaneous.IFileMask>)CodeGenerationHelper.ToList<Enterprise.Configuration.Subsets.Miscellaneous.FileMask>(typeof(InterfacesObservableList<Enterprise.Configuration.Subsets.Miscellaneous.FileMask,Enterprise.Configuration.Subsets.Miscellaneous.IFileMask>), value, SubsetAction); }
		}
	}
}
