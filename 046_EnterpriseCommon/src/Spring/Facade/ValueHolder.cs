/*
 * Holds one value set at construction, readable through Value or GetValue.
 */
namespace Enterprise.Common.Spring.Facade
{
    public class ValueHolder<T>
    {
        public ValueHolder(T value)
        {
            Value = value;
        }

        public T GetValue()
        {
            return Value;
        }

        public T Value { get; private set; }
    }
}
