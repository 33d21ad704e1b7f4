// Stand-in for Spring.NET's Spring.Objects.Factory.Config.MethodInvokingFactoryObject: an object whose name gives what a method of another object returns, the method called once when the object is made (e.g. a view model handed its first state, with depends-on).
using System.Linq;

namespace Spring.Objects.Factory.Config
{
    public class MethodInvokingFactoryObject
    {
        public object TargetObject { get; set; }

        public string TargetMethod { get; set; }

        public object[] Arguments { get; set; }

        /// <summary>
        /// Calls TargetMethod on TargetObject with the Arguments; null for a void method.
        /// </summary>
        internal object Invoke()
        {
            var arguments = Arguments ?? new object[0];
            return TargetObject.GetType().GetMethods()
                .Single(method => method.Name == TargetMethod && method.GetParameters().Length == arguments.Length)
                .Invoke(TargetObject, arguments);
        }
    }
}
