/*
 * CanHandle checks the item with a not-null guard, then accepts it; GuardedHandle returns
 * item.ToString().
 */
using Enterprise.Common;
using Enterprise.Common.Patterns;

namespace Enterprise.Logging {
    public sealed class TrivialObjectToStringConverter : HandlerBase<object, string> {
        public override bool CanHandle(object item) {
            AdvancedGuard.CheckValuesNotNull(new { item });

            return true;
        }

        protected override string GuardedHandle(object item) {
            return item.ToString();
        }
    }
}
