/*
 * Contract that maps an integer event id to its GroupingInfo.
 */
namespace Enterprise.Logging.ComponentLogging {
    public interface IGroupingInfoProvider {
        GroupingInfo GetGroupingInfoForEventId(int eventId);
    }
}
