using System;
using System.Linq.Expressions;
using Spring.Context;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.ObjectProviders;

namespace LiteContainer.Spring
{
    public static class LiteContainerSpringExtensions
    {
        /// <summary>
        /// This extension method will pass along the string value of a spring object name so a lazy expression 
        /// to retrieve the object in Lite Container can be used to simply get a singletone for a spring object without hardcoding the spring object name.  
        /// You don't need to worry about what type is being used because C# can figure that out with ease.<para/>
        /// 
        /// ex : this.GetSingletonFromSpring(() => () => IViewEngine, MyDependencyProviderRegistry.SpringContainer);
        /// </summary>
        /// <typeparam name="T">The C# compiler can infer this so you actually won't notice, so don't worry about it.</typeparam>
        /// <param name="springContainer">
        /// You obviously need an IApplicationContext.  I typically have a static method somewhere that initializes
        /// this and I use it any time I register the container.
        /// </param>
        public static Func<T> GetSingletonFromSpring<T>(this ILiteContainer container, Expression<Func<Func<T>>> member, IApplicationContext springContainer)
        {
            // The body must be a member access such as () => () => IViewEngine; any other shape
            // makes this cast throw InvalidCastException. The member name doubles as the spring
            // object name.
            string memberName = ((MemberExpression)member.Body).Member.Name;

            // The lookup runs only on the first call of the returned getter, so the spring context
            // may still be incomplete when this is registered.
            return container.RegisterObjectProviderAndReturnGetter(member, new SingletonObjectProvider(() => springContainer.GetObject(memberName)));
        }
    }
}
