/*
 * Custom attribute lookups for any ICustomAttributeProvider. Each one is built on a private helper
 * that fetches the attributes of type T, including inherited ones, and casts them.
 * GetCustomAttribute returns the first match or the default, and HasCustomAttribute tests that
 * result for null. The Request variants throw the caller's exception when no attribute is found;
 * the single variant also throws InvalidOperationException when there is more than one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Enterprise.Common.Reflection
{
	public static class AttributeExtensionMethods
	{
		public static T GetCustomAttribute<T>(this ICustomAttributeProvider attributeProvider)
		{
			AdvancedGuard.CheckValuesNotNull(new { attributeProvider });

			// With no match this returns default(T), which is null when T is a reference type.
			var attribute = attributeProvider.GetCustomAttributes<T>().FirstOrDefault();
			return attribute;
		}

		public static bool HasCustomAttribute<T>(this ICustomAttributeProvider attributeProvider) where T: class
		{
			// The class constraint makes default(T) null, so the comparison means the attribute is
			// absent.
			return attributeProvider.GetCustomAttribute<T>() != null;
		}

		public static T RequestCustomAttribute<T>(this ICustomAttributeProvider attributeProvider, Func<Exception> createException)
		{
			AdvancedGuard.CheckValuesNotNull(new { attributeProvider, createException });

			var options = attributeProvider.GetCustomAttributes<T>();
			if (!options.Any())
			{
				throw createException();
			}

			var result = options.First();
			return result;
		}

		public static T RequestSingleCustomAttribute<T>(this ICustomAttributeProvider attributeProvider, Func<Exception> createException)
		{
			AdvancedGuard.CheckValuesNotNull(new { attributeProvider, createException });

			var options = attributeProvider.GetCustomAttributes<T>();
			if (!options.Any())
			{
				throw createException();
			}
			// options wraps a single array fetched once, so the Any, Count and Single passes all
			// read the same attributes.
			if (options.Count() > 1)
			{
				throw new InvalidOperationException(string.Format("attribute {0} is defined more than once", typeof(T)));
			}
			return options.Single();
		}
		
		public static T RequestCustomAttribute<T>(this ICustomAttributeProvider attributeProvider)
		{
			// This form throws an InvalidOperationException with no message when the attribute is
			// missing.
			return attributeProvider.RequestCustomAttribute<T>(() => new InvalidOperationException());
		}

		private static IEnumerable<T> GetCustomAttributes<T>(this ICustomAttributeProvider attributeProvider)
		{
			// The true argument asks the provider to include inherited attributes.
			return attributeProvider.GetCustomAttributes(typeof(T), true).Cast<T>();
		}
	}
}
