/*
 * A collection of bindings that calls ItemAdded after each insert. This covers Add as well as
 * Insert, because Collection<T> routes both through InsertItem.
 */
using System;
using System.Collections.ObjectModel;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel.Features
{
    internal sealed class BindingsCollection : Collection<ActionPaneItemToComponentBinding>
    {
        public BindingsCollection()
        {
            ItemAdded = Enterprise.Common.Actions.DoNothing; 
        }
        
        public Action<ActionPaneItemToComponentBinding> ItemAdded { get; set; }

        protected override void InsertItem(int index, ActionPaneItemToComponentBinding item)
        {
            base.InsertItem(index, item);
            ItemAdded(item);
        }
    }
}
