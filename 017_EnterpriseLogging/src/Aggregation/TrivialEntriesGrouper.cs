/*
 * Hands each added item straight to the processor with no grouping or delay, and disposing does
 * nothing.
 */
using System;
using Enterprise.Common;

namespace Enterprise.Logging.Aggregation
{
    public class TrivialEntriesGrouper<T> : IEntriesGrouper<T>
    {

        private readonly Action<T> _itemProcessor;

        public TrivialEntriesGrouper(Action<T> itemProcessor)
        {
            // The processor is checked once here with GetNotNull, so Add calls it without a check.
            _itemProcessor = itemProcessor.GetNotNull("itemProcessor");
        }

        public void Add(T item)
        {
            _itemProcessor(item);
        }

        public void Dispose()
        {

        }
    }
}
