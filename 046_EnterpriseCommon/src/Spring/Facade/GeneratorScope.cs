/*
 * Immutable wrapper around a non-null message, which ToString returns so the scope prints as its
 * text.
 */
using Enterprise.Common.Utilities;

namespace Enterprise.Common.Spring.Facade
{
    internal sealed class GeneratorScope
    {
        public GeneratorScope(string message)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { message });
            Message = message;
        }

        public string Message { get; private set; }

        public override string ToString()
        {
            return Message;
        }
    }
}
