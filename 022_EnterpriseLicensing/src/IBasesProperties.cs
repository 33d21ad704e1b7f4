using System;
using System.Collections.Generic;

namespace Enterprise.Licensing
{
	/// <summary>
	/// True means the caller vouches for the bases, so listeners may skip the consistency check.
	/// </summary>
	public delegate void BasesPropertiesUpdatedHandler(bool basesConsistencyIsGuaranteed);

	/// <summary>
	/// Base accessor interface.
	/// </summary>
	public interface IBasesProperties
	{
		bool IsConsistent { get; }
		DateTime IssueDate { get; }
		IEnumerable<string> BlackLists { get; }
		event BasesPropertiesUpdatedHandler Updated;
	}
}
