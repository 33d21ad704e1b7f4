/*
 * COM-visible argument for IMessageProcessor.Process that pairs a stored content Id with the
 * message's property snapshot.
 */
using System;
using System.Runtime.InteropServices;

namespace InterceptorContext
{
	[ComVisible(true)]
	[Guid("7F3CFE72-232B-424f-87F8-51AE3D191507")]
	public struct MessageContext
	{
		public Guid ContentId;
		public MessagePropertySet Properties;

		public override string ToString()
		{
			return string.Format("{{ContentId: {0}, Properties: {1}}}", ContentId, Properties);
		}
	}
}
