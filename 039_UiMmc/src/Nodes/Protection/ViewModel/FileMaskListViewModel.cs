/*
 * Editable list of file masks, where each mask is fully represented by its Item string.
 * Serializing returns that string. Deserializing builds a new mask through CreateItemModel and
 * sets its text. Two masks are equal when their strings match exactly, so differences in case are
 * kept.
 */
using System;
using Configuration.SecurityForExchange.Antivirus;
using Enterprise.Configuration.Subsets.Miscellaneous;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    public abstract class FileMaskListViewModel : EditableListViewModel<IFileMask>
    {
        protected FileMaskListViewModel(EditableListViewModelParameters editableListViewModelParameters)
            : base(editableListViewModelParameters, (x, y) => x.Item == y.Item)
        {}

        public override IFileMask DeserializeModelItem(String source) {
            var item = CreateItemModel();
            item.Item = source;

            return item;
        }

        public override String SerializeModelItem(IFileMask modelItem) {
            return modelItem.Item;
        }

        public override IAddableItemViewModel<IFileMask> CreateItemViewModel() {
            // New masks are entered as one validated string bound to the mask's Item property.
            return new AddableStringViewModel<IFileMask>(Parameters.Validator, settings => settings.Item);
        }
    }
}
