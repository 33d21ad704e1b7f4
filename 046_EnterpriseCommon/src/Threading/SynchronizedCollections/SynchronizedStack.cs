/*
 * Wraps a Stack so that every operation runs under its lock. Enumeration copies the items under
 * the lock first, in pop order, so pushing 1 then 2 enumerates 2, 1.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Enterprise.Common.Threading.SynchronizedCollections
{
	public class SynchronizedStack<T> : IEnumerable<T>
	{
		private readonly SynchronizedObject<Stack<T>> _stack = new SynchronizedObject<Stack<T>>(new Stack<T>());

		public int Count
		{
			get { return _stack.ExecuteSynchronizedFunc(stack => stack.Count); }
		}

		#region Implementation of IEnumerable

		public IEnumerator<T> GetEnumerator()
		{
			return _stack.ExecuteSynchronizedFunc(stack => new List<T>(stack)).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		public SynchronizedObject<Stack<T>> SynchronizedObject
		{
			get { return _stack; }
		}

		public T Peek()
		{
			// Peek and Pop throw InvalidOperationException on an empty stack; TryPop is the form
			// that does not throw.
			return _stack.ExecuteSynchronizedFunc(stack => stack.Peek());
		}

		public bool TryPop(out T result)
		{
			T localResult = default(T);
			// The emptiness check and the pop happen in one locked call, so another thread cannot
			// empty the stack in between. The local carries the out value because out parameters
			// cannot be captured by a lambda.
			Boolean returnValue = _stack.ExecuteSynchronizedFunc(stack => TryPopUnsafe(stack, out localResult));
			result = localResult;
			return returnValue;
		}

		public T Pop()
		{
			return _stack.ExecuteSynchronizedFunc(stack => stack.Pop());
		}

		public void Push(T item)
		{
			_stack.ExecuteSynchronizedAction(stack => stack.Push(item));
		}

		private static bool TryPopUnsafe(Stack<T> stack, out T result)
		{
			if (!stack.Any())
			{
				result = default(T);
				return false;
			}
			result = stack.Pop();
			return true;
		}
	}
}
