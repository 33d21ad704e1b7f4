using Microsoft.Win32;

namespace Enterprise.Configuration.Storage
{
	/// <summary>
	/// Discrete Int Storage
	/// </summary>
	sealed class IntRegistryValueStorage : RegistryValueStorage
	{
		/// <summary>
		/// Stores integers as 32-bit registry DWORD values.
		/// </summary>
		public IntRegistryValueStorage()
			: base(RegistryValueKind.DWord)
		{			
		}
	}
}
