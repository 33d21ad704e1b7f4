using Enterprise.Common;
using Enterprise.Configuration.Subsets.Miscellaneous;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    /// <summary>
    /// Represents base class for email lists view models. 
    /// </summary>
    public abstract class EditableEmailListViewModel : EditableListViewModel<IEmailListItem>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EditableEmailListViewModel"/> class.
        /// </summary>
        protected EditableEmailListViewModel(EditableListViewModelParameters editableListViewModelParameters)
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
        public override IEmailListItem DeserializeModelItem(string source)
        {
            var modelItem = CreateItemModel();
            // The raw string is stored as is, with no trimming or parsing, so serializing returns
            // exactly the same text.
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
        public override string SerializeModelItem(IEmailListItem modelItem)
        {
            return modelItem.Item;
        }

        /// <summary>
        /// Creates item edit view model.
        /// </summary>
        /// <returns>
        /// Edit view model.
        /// </returns>
        public override IAddableItemViewModel<IEmailListItem> CreateItemViewModel()
        {
            // Parameters.Validator is passed on unchecked here, unlike the DNS list, which
            // requires it.
            return new AddableStringViewModel<IEmailListItem>(Parameters.Validator, settings => settings.Item);
        }
    }
}
