using System;



namespace Enterprise.Configuration.Storage
{
	/// <summary>
	/// Represents attribute that can be applied to interfaces.
	/// When an interface is decorated by this attribute it becomes known to
	/// configuration management subsystem that it should be stored in a file.
	/// </summary>
	[AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
	public sealed class FileStoredAttribute : StorageSpecificationAttribute
	{
	}
}
