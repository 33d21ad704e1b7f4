/*
 * Migrates exclusion settings into newer subset shapes during a configuration upgrade. Antispam
 * user exclusions are copied into the newer subset on every upgrade. Antivirus exclusions are
 * migrated only when the base class finds the destination subset's storage older than the product.
 * Each old user entry holds a display name and an email; it is split into two generic excluded
 * items, and empty values are dropped.
 */
using System.Linq;
using Configuration.SecurityForExchange;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Configuration.SecurityForExchange.Antivirus;
using Configuration.SecurityForExchange.ScanExcludedItem;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Subsets;
using Enterprise.Configuration.Subsets.Miscellaneous;
using IAntivirusExclusionSettings2 = Configuration.SecurityForExchange.Antivirus.IAntivirusExclusionSettings2;

namespace Service.Configuration.ConfigurationVersioning {
	public class ExclusionSettingsUpgrader : SubsetUpgraderBase {
		public ExclusionSettingsUpgrader(SubsetUpgraderBaseParameters parameters) : base(parameters) {}

		public override void UpgradeSubset(ConfigurationVersionInfo configurationVersionInfo) {
			// Unlike the antivirus step, this runs without the per-storage version check, so the
			// new antispam list is rebuilt from the old subset on each upgrade.
			UpgradeAntispamExclusionSettings();
			UpgradeAntivirusExclusionSettings(configurationVersionInfo);
		}

		private void UpgradeAntispamExclusionSettings() {
			var oldSubset = Parameters.ConfigurationManager.Load<IAntispamUserScanExclusions>();
			var newSubset = Parameters.ConfigurationManager.Load<IAntispamUserScanExclusions3>();

			UpgradeExclusionListSettings(oldSubset, newSubset);

			Parameters.ConfigurationManager.Save(newSubset);
		}

		private void UpgradeAntivirusExclusionSettings(ConfigurationVersionInfo configurationVersionInfo) {
			this.UpgradeSubsetIsNecessary<IAntivirusExclusionSettings3>(configurationVersionInfo, NewSubset => {
				var oldSubset = Parameters.ConfigurationManager.Load<IAntivirusExclusionSettings2>();
				// The scalar archive settings are copied as they are; the two lists are rebuilt by
				// the helpers below.
				NewSubset.ExcludeArchives = oldSubset.ExcludeArchives;
				NewSubset.UseMaximumDepth = oldSubset.UseMaximumDepth;
				NewSubset.MaximumDepth = oldSubset.MaximumDepth;
				UpgradeExcludedFileMasksSettings(oldSubset.ExcludedFileMasks, NewSubset.ExcludedFileMasks);
				UpgradeExclusionListSettings(oldSubset.ExcludedEmailAddresses, NewSubset.ExcludedEmailAddresses);
			});
		}

		private void UpgradeExclusionListSettings(IEntityListSettings<IScanExcludedUser> oldList, IEntityListSettings<IScanExcludedItem> newList) {
			newList.Enabled = oldList.Enabled;
			// Example: an old user with display name "Sales" and an empty email yields one item,
			// "Sales". A user with both values yields two items, display name first.
			newList.List.ReplaceContentWithRange(
				oldList.List
					.SelectMany(
						oldListItem => {
							var execludeItems = new IScanExcludedItem[] {
								Parameters.SubsetTypeManager.CreateObject<IScanExcludedItem>(),
                                Parameters.SubsetTypeManager.CreateObject<IScanExcludedItem>()
							};
							execludeItems[0].RawExclusionValue = oldListItem.DisplayName;
							execludeItems[1].RawExclusionValue = oldListItem.Email;
							return execludeItems;
						})
					.Where(item => !string.IsNullOrEmpty(item.RawExclusionValue)));
		}

		private static void UpgradeExcludedFileMasksSettings(IEntityListSettings<IFileMask> oldList, IEntityListSettings<IFileMask> newList) {
			newList.Enabled = oldList.Enabled;
			newList.List.ReplaceContentWithRange(oldList.List);
		}
	}
}
