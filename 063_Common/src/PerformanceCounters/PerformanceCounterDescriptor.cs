using System;
using Enterprise.Common;
using Enterprise.Common.Localizing;

namespace Common.PerformanceCounters
{
	/// <summary>
	/// A performance counter of a counter set: its name and its description in the language of a
	/// resource provider.
	/// </summary>
	public class PerformanceCounterDescriptor
	{
		private readonly Func<IResourceProvider, string> _descriptionGetter;

		public PerformanceCounterDescriptor(string name, Func<IResourceProvider, string> descriptionGetter)
		{
			Name = Guard.GetNotEmpty(name, "name");
			_descriptionGetter = Guard.GetNotNull(descriptionGetter, "descriptionGetter");
		}

		public string Name { get; private set; }

		public string GetDescription(IResourceProvider resourceProvider)
		{
			return _descriptionGetter(resourceProvider);
		}
	}
}
