using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using global::Configuration.SecurityForExchange.Antispam.Engine;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    /// <summary>
    /// Represents base class for IP lists view models. 
    /// </summary>
    public abstract class EditableIpListViewModel : EditableListViewModel<IIpListItem>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EditableIpListViewModel"/> class.
        /// </summary>
        protected EditableIpListViewModel(EditableListViewModelParameters editableListViewModelParameters)
            : base(editableListViewModelParameters, (x, y) => x.Item == y.Item)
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
        public override IIpListItem DeserializeModelItem(string source)
        {
            var modelItem = CreateItemModel();
            // The text is stored verbatim, with no address parsing, so the serialize and
            // deserialize round trip is lossless.
            modelItem.Item = source;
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
        public override string SerializeModelItem(IIpListItem modelItem)
        {
            return modelItem.Item;
        }

        /// <summary>
        /// Creates item edit view model.
        /// </summary>
        /// <returns>
        /// Edit view model.
        /// </returns>
        public override IAddableItemViewModel<IIpListItem> CreateItemViewModel()
        {
            // The validator is passed without a null check; the item editor edits the Item string.
            return new AddableStringViewModel<IIpListItem>(Parameters.Validator, settings => settings.Item);
        }
    }
}
