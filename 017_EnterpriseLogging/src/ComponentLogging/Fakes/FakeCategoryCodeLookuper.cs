/*
 * Returns category code 0 for every name; the argument is ignored.
 */
using Enterprise.Logging.TraceListeners;

namespace Enterprise.Logging.ComponentLogging.Fakes
{
    public sealed class FakeCategoryCodeLookuper : ICategoryCodeLookup
    {
        public short GetCategoryCode(string categoryName)
        {
            return 0;
        }
    }
}
