/*
 * When UpdateContent is set, MessageHandler calls Update on the stored content. ToString leaves
 * out Failed.
 */
using System.Runtime.InteropServices;

namespace InterceptorContext
{
	[ComVisible(true)]
	[Guid("77640BE7-4B57-4ABB-9882-A4B7F5A969F1")]
	public struct ProcessResult
	{
		public bool UpdateContent;
		public bool Failed;
		public ResultCore ResultCore;

		public override string ToString()
		{
			return string.Format("{{UpdateContent: {0}, ResultCore: {1}}}", UpdateContent, ResultCore);
		}
	}
}
