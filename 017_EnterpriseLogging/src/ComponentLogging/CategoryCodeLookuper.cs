/*
 * Maps category names to short codes held in a private copy of a dictionary. Names with no entry
 * map to 0.
 */
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Logging.TraceListeners;

namespace Enterprise.Logging.ComponentLogging
{
    public class CategoryCodeLookuper : ICategoryCodeLookup
    {
        private const short DefaultCategoryCode = 0;

        public CategoryCodeLookuper()
        {
            CategoryCodes = new Dictionary<string, short>();
        }

        public CategoryCodeLookuper(IDictionary<string, short> source)
        {
            // The entries are copied, so later changes to source do not reach this lookup.
            CategoryCodes = new Dictionary<string, short>(Guard.GetNotNull(source, "source"));
        }

        public IDictionary<string, short> CategoryCodes { get; private set; }

        public short GetCategoryCode(string categoryName)
        {
            // A null categoryName makes ContainsKey throw ArgumentNullException.
            return CategoryCodes.ContainsKey(categoryName)
                       ? CategoryCodes[categoryName]
                       : DefaultCategoryCode;
        }
    }
}
