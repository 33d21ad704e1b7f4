/*
 * Pushes an item onto a stack at construction and pops once on Dispose, so a using block keeps the
 * item pushed for its duration. A repeated Dispose does nothing. Pop removes whatever is on top,
 * which is this item only when nested scopes are disposed in reverse order.
 */
using System;
using System.Collections.Generic;

namespace Enterprise.Common.Spring.Facade
{
    internal sealed class AutomaticStackItem<T> : IDisposable
    {
        private bool _disposed;
        private readonly Stack<T> _stack;

        public AutomaticStackItem(Stack<T> stack, T item)
        {
            AdvancedGuard.CheckValuesNotNull(stack);
            _stack = stack;
            _stack.Push(item);
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _stack.Pop();
            _disposed = true;
        }
    }
}
