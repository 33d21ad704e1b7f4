/*
 * Raised when a placeholder head in the template text has no matching tail.
 */
using System;

namespace Enterprise.Notifications.Transformation
{
	[Serializable]
	internal sealed class TemplateCorruptedException : ApplicationException
	{
		public TemplateCorruptedException(string message)
			: base(message)
		{
		}
	}
}
