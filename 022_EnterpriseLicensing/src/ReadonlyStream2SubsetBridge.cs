/*
 * Makes the subset stream concrete by defining Flush as a no-op, so written bytes stay only in the
 * in-memory buffer.
 */
using Enterprise.Common;
using Enterprise.Common.Logging;

namespace Enterprise.Licensing
{
    public class ReadonlyStream2SubsetBridge : Stream2SubsetBridgeBase
    {
        public ReadonlyStream2SubsetBridge(IComponentLogger logger) : base(logger)
        {
        }

        #region Overrides of Stream

        public override void Flush()
        {
        }
        #endregion
    }
}
