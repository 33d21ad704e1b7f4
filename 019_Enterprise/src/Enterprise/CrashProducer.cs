/*
 * Raises an access violation by writing a zero byte through a null pointer, and nothing here
 * catches it.
 */
namespace Enterprise
{
    namespace Common
    {
        namespace Interop
        {
            namespace PostMortemDebugging
            {
                public class CrashProducer : Enterprise.Common.Interop.Interfaces.ICrashProducer
                {
                    public virtual unsafe void ProduceAccessViolation()
                    {
                        sbyte* address = null;
                        *address = 0;
                    }
                }
            }
        }
    }
}
