using System;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.ExtensionAlgorithms;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using global::Configuration.SecurityForExchange.Antispam.Engine;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    /// <summary>
    /// Represents base class for DNS lists view models. 
    /// </summary>
    public abstract class DnsListViewModel : EditableListViewModel<IDnsListItem>
    {
        /// <summary>
        /// Zone and weight may be separated by any run of spaces or tabs.
        /// </summary>
        private static readonly char[] SeparatorChars = new[] { ' ', '\t' };

        /// <summary>
        /// Initializes a new instance of the <see cref="DnsListViewModel"/> class.
        /// </summary>
        protected DnsListViewModel(EditableListViewModelParameters editableListViewModelParameters)
            : base(editableListViewModelParameters, (x, y) => x.Zone == y.Zone)
        {
        }

        /// <summary>
        /// Deserializes from string to model item.
        /// </summary>
        /// <param name="source">
        /// The string to deserialize.
        /// </param>
        /// <returns>
        /// Model item.
        /// </returns>
        public override IDnsListItem DeserializeModelItem(string source)
        {
            var modelItem = CreateItemModel();

            // Empty entries are dropped, so "zone.example   5" yields two tokens. The first token
            // goes to Zone and the second is parsed as an integer Weight.
            var sourceAsArray =
                source.Split(SeparatorChars, StringSplitOptions.RemoveEmptyEntries).
                Select(item => item.Trim());
            sourceAsArray.GetMultiple(
                value => modelItem.Zone = value,
                value => modelItem.Weight = int.Parse(value));

            return modelItem;
        }

        /// <summary>
        /// Serializes model item to string.
        /// </summary>
        /// <param name="modelItem">
        /// The model item to serialize.
        /// </param>
        /// <returns>
        /// The string.
        /// </returns>
        public override string SerializeModelItem(IDnsListItem modelItem)
        {
            // Writes zone and weight separated by one space, a form that DeserializeModelItem can
            // read back.
            return string.Format("{0} {1}", modelItem.Zone, modelItem.Weight);
        }

        /// <summary>
        /// Creates item edit view model.
        /// </summary>
        /// <returns>
        /// Edit view model.
        /// </returns>
        public override IAddableItemViewModel<IDnsListItem> CreateItemViewModel()
        {
            // The validator is required for DNS items; without it this throws
            // InvalidOperationException rather than building an item view model.
            return new DnsItemViewModel(Guard.
                GetNotNull(Parameters.Validator, () => new InvalidOperationException("Validator not set")));
        }
    }
}
