using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Enterprise.Common
{
	/// <summary>
	/// Null checks of several values in one call. The null value is named where the call gives
	/// names: by the property of an anonymous object (new { a, b }) or by the member an expression
	/// reads (() => a); plain values are named by their position.
	/// </summary>
	public static class AdvancedGuard
	{
		/// <summary>
		/// An anonymous object has each of its properties checked; any other value is checked itself.
		/// </summary>
		public static void CheckValuesNotNull<T>(T values)
		{
			if (values == null)
			{
				throw new ArgumentNullException(typeof(T).Name);
			}

			if (!IsAnonymousType(values.GetType()))
			{
				return;
			}

			foreach (var property in values.GetType().GetProperties())
			{
				if (property.GetValue(values, null) == null)
				{
					throw new ArgumentNullException(property.Name);
				}
			}
		}

		public static void CheckValuesNotNull(params object[] values)
		{
			Guard.CheckNotNull(values, "values");
			for (var index = 0; index < values.Length; index++)
			{
				if (values[index] == null)
				{
					throw new ArgumentNullException(
						"values[" + index + "]", string.Format("Value {0} of {1} is null.", index + 1, values.Length));
				}
			}
		}

		public static void CheckValuesNotNull(params Expression<Func<object>>[] values)
		{
			Guard.CheckNotNull(values, "values");
			foreach (var value in values)
			{
				if (value.Compile().Invoke() == null)
				{
					throw new ArgumentNullException(GetName(value));
				}
			}
		}

		/// <summary>
		/// Packs values for one CheckValuesNotNull call.
		/// </summary>
		public static object[] MakeEntry(params object[] values)
		{
			return values;
		}

		/// <summary>
		/// Reads a property that must have been set by now.
		/// </summary>
		public static T GetNotNullProperty<T>(Expression<Func<T>> property)
		{
			Guard.CheckNotNull(property, "property");
			var value = property.Compile().Invoke();
			if (value == null)
			{
				throw new InvalidOperationException("Property " + GetName(property) + " is not set.");
			}

			return value;
		}

		private static bool IsAnonymousType(Type type)
		{
			return type.IsDefined(typeof(CompilerGeneratedAttribute), false) && type.Name.Contains("AnonymousType");
		}

		private static string GetName(LambdaExpression expression)
		{
			var body = expression.Body;
			if (body is UnaryExpression)
			{
				body = ((UnaryExpression)body).Operand;
			}

			var member = body as MemberExpression;
			return member != null ? member.Member.Name : body.ToString();
		}
	}
}
