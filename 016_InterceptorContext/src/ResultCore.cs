/*
 * The action to take and the properties to write back. MessageHandler applies ModifiedProperties
 * only when the action is neither Block nor Delete.
 */
using System;
using System.Runtime.InteropServices;

namespace InterceptorContext
{
	[ComVisible(true)]
	[Guid("74FB3567-3F4E-41BD-B2D8-D45F5E1D39B6")]
	public struct ResultCore
	{
		public FilterAction Action;
		public MessagePropertySet ModifiedProperties;

		public override string ToString()
		{
			return string.Format(
				"{{Action: {0}, ModifiedProperties:{1}}}",
				Action,
				ModifiedProperties);
		}
	}
}
