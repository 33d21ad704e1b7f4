/*
 * Whether a report frame extends forward or backward from its reference point.
 */
namespace Statistics
{
    public enum TimeFrameResolutionDirection { Forward, Backward };
}
