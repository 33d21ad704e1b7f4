/*
 * Registry value storage fixed to the QWord kind, which holds 64-bit values.
 */
using Microsoft.Win32;

namespace Enterprise.Configuration.Storage
{
	/// <summary>
	/// Discrete Long storage
	/// </summary>
	sealed class LongRegistryValueStorage : RegistryValueStorage
	{
		public LongRegistryValueStorage()
			: base(RegistryValueKind.QWord)
		{			
		}
	}
}
