/*
 * Base for editable lists whose items are plain strings. Each item's Item text is its whole
 * serialized form, and items count as equal when their texts are equal. Deserializing creates a
 * fresh model item through CreateItemModel and copies the text into it. Derived classes supply the
 * item model.
 */
using System;
using Configuration.SecurityForExchange.Antivirus;
using Enterprise.Configuration.Subsets.Miscellaneous;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    public abstract class EditableStringListViewModel : EditableListViewModel<IStringListItem>
    {
        protected EditableStringListViewModel(EditableListViewModelParameters editableListViewModelParameters)
            : base(editableListViewModelParameters, (x, y) => x.Item == y.Item)
        {}

        public override IStringListItem DeserializeModelItem(String source) {
            var item = CreateItemModel();
            item.Item = source;

            return item;
        }

        public override String SerializeModelItem(IStringListItem modelItem) {
            return modelItem.Item;
        }

        public override IAddableItemViewModel<IStringListItem> CreateItemViewModel() {
            // New entries are edited as a single validated string bound to Item.
            return new AddableStringViewModel<IStringListItem>(Parameters.Validator, settings => settings.Item);
        }
    }
}
