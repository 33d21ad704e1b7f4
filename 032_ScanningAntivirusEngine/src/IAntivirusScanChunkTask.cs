/*
 * Scan task fed in parts; FeedLast sends the final part and returns the result.
 */
namespace Scanning.Antivirus.Engine
{
	public interface IAntivirusScanChunkTask : IScanningTaskEvents, IScanningEvents, IUnknownEvent
	{
		void Feed(byte[] data);
		Interop.ScanResult FeedLast(byte[] data);
	}
}
