/*
 * COM-visible processor. Preprocess decides from properties alone whether Process, which also gets
 * the content Id, must run.
 */
using System;
using System.Runtime.InteropServices;

namespace InterceptorContext
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("1B94E104-42EC-448D-B285-F27FD6E732F6")]
	public interface IMessageProcessor
	{
		ProcessResult Process(MessageContext context);
		PreprocessResult Preprocess(MessagePropertySet messageProperties);
	}
}
