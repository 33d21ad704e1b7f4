/*
 * Reads a Windows registry value by its full key path and reports success when Registry.GetValue
 * returns non-null. A missing value and a missing key both give false.
 */
using Microsoft.Win32;

namespace Enterprise.Common
{
	public sealed class RegistryReader : IRegistryReader
	{
		public bool TryReadValue (string keyPath, string valueName, out object value)
		{
			Guard.CheckNotEmpty (keyPath, "keyPath");
			AdvancedGuard.CheckValuesNotNull(new { valueName });

			value = Registry.GetValue (keyPath, valueName, null);
			return value != null;
		}
	}
}
