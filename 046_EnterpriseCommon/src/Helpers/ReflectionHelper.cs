/*
 * Extension methods answering simple questions about types: collection shape, value-or-string
 * type, attributes, nullability and attributes on enum members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Enterprise.Common.Helpers
{
	public static class ReflectionHelper
	{
		private static readonly IEnumerable<Type> GenericCollections = new[] { typeof(IEnumerable<>), typeof(ICollection<>), typeof(IList<>) };

		public static Boolean IsGenericCollection(this Type collectionType)
		{
			AdvancedGuard.CheckValuesNotNull(collectionType);
			// Matches only these three interface definitions, so List<int> gives false while
			// IList<int> gives true.
			return collectionType.IsGenericType && GenericCollections.Contains(collectionType.GetGenericTypeDefinition());
		}

		public static Boolean IsPrimitiveType(this Type type)
		{
			AdvancedGuard.CheckValuesNotNull(type);
			// True for every value type, structs and enums included, and for string.
			return type.IsValueType || typeof(String).Equals(type);
		}
		
		public static Type GetCollectionItemType(this Type collectionType)
		{
			AdvancedGuard.CheckValuesNotNull(collectionType);
			// Takes the first generic argument, so Dictionary<K,V> gives K; int[] has no generic
			// arguments and throws NotSupportedException.
			var generic = collectionType.GetGenericArguments().FirstOrDefault();
			return Guard.GetNotNull(generic, () => new NotSupportedException());
		}

		public static Boolean HasAttribute(this Type type, Type attributeType)
		{
			AdvancedGuard.CheckValuesNotNull(type, attributeType);
			return type.IsDefined(attributeType, true);
		}

		public static Boolean IsNullable(this Type type)
		{
			AdvancedGuard.CheckValuesNotNull(type);
			return Nullable.GetUnderlyingType(type) != null;
		}

		public static IEnumerable<TAttribute> GetEnumItemAttributes<TEnum, TAttribute>(this TEnum enumItem)
			where TAttribute : Attribute
		{
			// The field is found by the member name that ToString returns, so enumItem should be a
			// single named member of TEnum.
			var field = typeof(TEnum).GetField(enumItem.ToString());
			var attributes = Attribute.GetCustomAttributes(field, typeof(TAttribute)).Cast<TAttribute>();
			return attributes;
		}
	}
}
