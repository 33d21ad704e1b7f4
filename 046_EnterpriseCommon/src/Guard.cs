/*
 * Many checks are extension methods, so a call such as value.GetNotNull("value") can sit inline in
 * an assignment. Beyond argument faults, bad object state raises InvalidOperationException or
 * ObjectDisposedException, and broken collaborator promises or invariants raise
 * ContractViolationException or InvariantViolationException, so callers can tell a caller's
 * mistake from an internal one.
 */
using System;

namespace Enterprise.Common
{
	/// <summary>
	/// Argument, state and contract checks. Each check either passes silently (returning the checked
	/// value where it has one) or throws: ArgumentNullException / ArgumentException naming the
	/// argument, or the exception the caller's factory creates.
	/// </summary>
	public static class Guard
	{
		/// <summary>
		/// As an extension on object, a value-type argument is boxed and never fails the check.
		/// </summary>
		public static void CheckNotNull(this object value, string name)
		{
			if (value == null)
			{
				throw new ArgumentNullException(name);
			}
		}

		/// <summary>
		/// The factory runs only when the value is null, so building the exception costs nothing on
		/// the normal path.
		/// </summary>
		public static void CheckNotNull(this object value, Func<Exception> createException)
		{
			if (value == null)
			{
				throw createException();
			}
		}

		public static void CheckNotNull<T, TException>(this T value, Func<TException> createException)
			where TException : Exception
		{
			if (value == null)
			{
				throw createException();
			}
		}

		public static T GetNotNull<T>(this T value, string name)
		{
			// Returning the value lets a constructor check and assign in one expression.
			CheckNotNull(value, name);
			return value;
		}

		public static T GetNotNull<T>(this T value, Func<Exception> createException)
		{
			CheckNotNull(value, createException);
			return value;
		}

		public static T GetNotNull<T, TException>(this T value, Func<TException> createException)
			where TException : Exception
		{
			CheckNotNull<T, TException>(value, createException);
			return value;
		}

		/// <summary>
		/// An optional argument: null gives the default value instead.
		/// </summary>
		public static T GetNotNull<T>(T value, string name, T defaultValue)
		{
			// A null value returns defaultValue, and a null default throws ArgumentNullException
			// under the given name.
			return value != null ? value : GetNotNull(defaultValue, name);
		}

		public static void CheckNotEmpty(string value, string name)
		{
			CheckNotNull(value, name);
			// Null fails first with ArgumentNullException; only "" reaches this ArgumentException.
			if (value.Length == 0)
			{
				throw new ArgumentException("The string must not be empty.", name);
			}
		}

		public static string GetNotEmpty(this string value, string name)
		{
			CheckNotEmpty(value, name);
			return value;
		}

		public static string GetNotEmpty(this string value, Func<Exception> createException)
		{
			// Unlike the name overload, null and empty both raise the factory's exception.
			if (string.IsNullOrEmpty(value))
			{
				throw createException();
			}

			return value;
		}

		public static void CheckTrue(bool condition, string message)
		{
			if (!condition)
			{
				// The ArgumentException carries no parameter name, only the message.
				throw new ArgumentException(message);
			}
		}

		public static void CheckTrue(bool condition, Func<Exception> createException)
		{
			if (!condition)
			{
				throw createException();
			}
		}

		public static void CheckTrue<TException>(bool condition, Func<TException> createException)
			where TException : Exception
		{
			if (!condition)
			{
				throw createException();
			}
		}

		public static void CheckFalse(bool condition, string message)
		{
			// Each CheckFalse negates the condition and defers to the matching CheckTrue.
			CheckTrue(!condition, message);
		}

		public static void CheckFalse(bool condition, Func<Exception> createException)
		{
			CheckTrue(!condition, createException);
		}

		public static void CheckFalse<TException>(bool condition, Func<TException> createException)
			where TException : Exception
		{
			CheckTrue(!condition, createException);
		}

		public static void ArgumentInRange<T>(T value, string name, T minimum, T maximum)
			where T : IComparable<T>
		{
			// Both bounds are inclusive: with minimum 1 and maximum 5, a value of 5 passes and 6
			// throws.
			if (value.CompareTo(minimum) < 0 || value.CompareTo(maximum) > 0)
			{
				throw new ArgumentOutOfRangeException(
					name, value, string.Format("The value must be from {0} to {1}.", minimum, maximum));
			}
		}

		public static void CheckZeroOrPositive(TimeSpan value, string name)
		{
			// Zero passes; TimeSpan.FromSeconds(-1) throws.
			if (value < TimeSpan.Zero)
			{
				throw new ArgumentOutOfRangeException(name, value, "The value must be zero or positive.");
			}
		}

		public static void CheckDisposed(bool disposed, object instance)
		{
			if (disposed)
			{
				// The instance is read only when disposed is true; its full type name becomes the
				// object name of the exception.
				throw new ObjectDisposedException(instance.GetType().FullName);
			}
		}

		/// <summary>
		/// A value the object needs at this point (a property that must be set, a result just made)
		/// is missing.
		/// </summary>
		public static void EnsureNotNull(object value, string name)
		{
			if (value == null)
			{
				// InvalidOperationException here marks bad object state rather than a bad
				// argument.
				throw new InvalidOperationException(name + " is null.");
			}
		}

		/// <summary>
		/// A collaborator returned null where its contract promises a value.
		/// </summary>
		public static T CheckNotNullContract<T>(T value, string message)
		{
			if (value == null)
			{
				throw new ContractViolationException(message);
			}

			return value;
		}

		public static void CheckInvariant(bool condition, string message)
		{
			if (!condition)
			{
				throw new InvariantViolationException(message);
			}
		}

		public static void CheckNotNullInvariant(object value, string message)
		{
			// A null value throws InvariantViolationException with the message, via
			// CheckInvariant.
			CheckInvariant(value != null, message);
		}
	}
}
