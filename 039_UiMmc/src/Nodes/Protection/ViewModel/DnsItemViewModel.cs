/*
 * Edits one DNS list entry, made of a ranged weight and a validated zone string. An entry can be
 * added only once its zone is non-empty. Whenever the bound model changes, both child editors are
 * pointed at the new model before the base class handles the change.
 */
using System;
using Enterprise.Common;
using Enterprise.Configuration.Validation;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

using Configuration.SecurityForExchange.Antispam.Engine;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    public class DnsItemViewModel : AddableItemViewModel<IDnsListItem>
    {
        public DnsItemViewModel(IValidator validator) {
            Weight = new SubsetRangedIntValueViewModel<IDnsListItem>(data => data.Weight);
            // A null validator is rejected here, before the zone editor is created with it.
            Zone = new SubsetStringItemViewModel<IDnsListItem>(data => data.Zone, Guard.GetNotNull(validator, "validator"));

            RegisterChildViewModelThatChangeItemData(Weight, Zone);
        }

        public SubsetRangedIntValueViewModel<IDnsListItem> Weight { get; private set; }

        public SubsetStringItemViewModel<IDnsListItem> Zone { get; private set; }

        /// <summary>
        /// A weight alone is not enough: an empty or null zone keeps the entry from being added.
        /// </summary>
        public override bool CanBeAdded { get { return !String.IsNullOrEmpty(Zone.Value); } }

        protected override void OnModelChanged() {
            // The children are rebound before base.OnModelChanged, so they already read from the
            // new model when the base class reacts.
            Weight.UpdatePropertySource(Model);
            Zone.UpdatePropertySource(Model);

            base.OnModelChanged();
        }
    }
}
