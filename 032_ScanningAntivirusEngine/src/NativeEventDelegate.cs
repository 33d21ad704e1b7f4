/*
 * Handler signature for native scan callbacks, returning the engine's callback result.
 */
using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	internal delegate CallbackResult NativeEventHandlerDelegate(ScanTaskCallbackEventArgs e);
}
