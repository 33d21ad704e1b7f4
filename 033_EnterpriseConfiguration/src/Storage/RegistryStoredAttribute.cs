/*
 * Names the registry storage and resource for an interface or class. Neither property accepts
 * null, but both stay null until they are set.
 */
using System;

using Enterprise.Common;


namespace Enterprise.Configuration.Storage
{
	[AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
	public sealed class RegistryStoredAttribute : StorageSpecificationAttribute
	{
		private string _resourceName;
		private string _storageName;

		public string StorageName
		{
			get
			{
				return _storageName;
			}
			set
			{
				_storageName = Guard.GetNotNull(value, "value");
			}
		}
		
		public string ResourceName
		{
			get
			{
				return _resourceName;
			}
			set
			{
				_resourceName = Guard.GetNotNull(value, "value");
			}
		}
	}
}
