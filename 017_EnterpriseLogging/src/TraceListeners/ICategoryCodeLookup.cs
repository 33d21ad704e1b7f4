/*
 * Contract that maps a category name to a short integer code.
 */
namespace Enterprise.Logging.TraceListeners {
    public interface ICategoryCodeLookup {
        short GetCategoryCode(string categoryName);
    }
}
