/*
 * If IsProcessNeeded is false, MessageHandler uses ResultCore directly and does not call Process.
 */
using System.Runtime.InteropServices;

namespace InterceptorContext
{
	[ComVisible(true)]
	[Guid("1D1B3D5E-4D92-4B02-8FFE-ECF0D961054E")]
	public struct PreprocessResult
	{
		public bool IsProcessNeeded;
		public ResultCore ResultCore;

		public override string ToString()
		{
			return string.Format("{{IsProcessNeeded: {0}, ResultCore: {1}}}", IsProcessNeeded, ResultCore);
		}
	}
}
