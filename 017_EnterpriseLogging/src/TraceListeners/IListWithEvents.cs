/*
 * IList of T extended with ItemAdded and ItemRemoved events carrying an item, plus ItemChanged and
 * RaiseItemChanged.
 */
using System;
using System.Collections.Generic;

using Enterprise.Common;

namespace Enterprise.Logging.TraceListeners {
    internal interface IListWithEvents<T> : IList<T> {
        void RaiseItemChanged();
        
        event EventHandler<DataEventArgs<T>> ItemAdded;
        event EventHandler<DataEventArgs<T>> ItemRemoved;
        event EventHandler ItemChanged;
    }
}
