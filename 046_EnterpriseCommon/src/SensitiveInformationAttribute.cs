using System;

namespace Enterprise.Common
{
	/// <summary>
	/// Carries no data. Its presence alone marks the property, interface, parameter or return
	/// value.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property 
						 | AttributeTargets.Interface 
						 | AttributeTargets.Parameter
						 | AttributeTargets.ReturnValue)]
	public sealed class SensitiveInformationAttribute : Attribute
	{
	    /// <summary>
		 /// Initializes a new instance of the <see cref="SensitiveInformationAttribute"/> class.
		 /// </summary>
		public SensitiveInformationAttribute()
		{
		}

	}
}
