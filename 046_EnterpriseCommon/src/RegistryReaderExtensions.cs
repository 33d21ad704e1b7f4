/*
 * Typed helpers over IRegistryReader. Values are converted to T with Convert.ChangeType, and
 * ReadValue falls back to a caller default. TryReadDefaultValue reads the value named by
 * DefaultValueName, and PathExists reports whether the given value can be read.
 */
using System;

namespace Enterprise.Common
{
	public static class RegistryReaderExtensions
	{
		public static T ReadValue <T> (this IRegistryReader reader, string keyPath, string valueName, T defaultValue)
		{
			AdvancedGuard.CheckValuesNotNull(new { reader });

			T value;
			if (TryReadValue (reader, keyPath, valueName, out value))
				return value;

			return defaultValue;
		}

		public static bool TryReadValue <T> (this IRegistryReader reader, string keyPath, string valueName, out T value)
		{
			AdvancedGuard.CheckValuesNotNull(new { reader });

			value = default (T);
			object objectValue;
			if (reader.TryReadValue (keyPath, valueName, out objectValue))
			{
				// A failed conversion throws here rather than returning false; reading the string
				// "abc" as int is one example.
				value = (T) Convert.ChangeType (objectValue, typeof (T));
				return true;
			}

			return false;
		}

		private static readonly string DefaultValueName = String.Empty;

		public static bool TryReadDefaultValue <T> (this IRegistryReader reader, string keyPath, out T value)
		{
			return TryReadValue (reader, keyPath, DefaultValueName, out value);
		}

		public static bool PathExists (this IRegistryReader reader, string keyPath, string valueName)
		{
			AdvancedGuard.CheckValuesNotNull(new { reader });

			object value;
			return reader.TryReadValue (keyPath, valueName, out value);
		}
	}
}
