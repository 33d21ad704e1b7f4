/*
 * Reflection and expression-tree helpers for the facade. Property discovery walks the whole type
 * hierarchy, including non-public and static properties, and keeps one property per name.
 * Predicates classify definition properties, which are expressions of Func delegates, and
 * expression nodes such as casts, dictionary initializers and calls on SpecialForms. Object names
 * come from a property's declaring type and name. A depth-first walk visits container definitions
 * linked through [Reference] properties and collects what a callback returns for each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Enterprise.Common.DependencyInjection;
using Enterprise.Common.ExtensionAlgorithms;
using Enterprise.Common.Utilities;

namespace Enterprise.Common.Spring.Facade
{
    public static class Utils
    {
        public static PropertyInfo GetAnyProperty(this Type type, string name)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { type, name });
            // Matches by exact, case-sensitive name over GetAllProperties, so private and
            // inherited properties count too; returns null when nothing matches.
            return GetAllProperties(type).FirstOrDefault(property => property.Name == name);
        }

        public static IDisposable AutomaticPush<T>(this Stack<T> stack, T item)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { stack, item });
            return new AutomaticStackItem<T>(stack, item);
        }

        public static bool IsCompleteDefinition(this PropertyInfo property)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { property });
            // Narrows IsDefinition to a parameterless Func, so Expression<Func<Foo>> passes but
            // Expression<Func<int, Foo>> does not. IsDefinition runs first, so the lookups after
            // it always see a generic argument.
            return IsDefinition(property) && property.PropertyType.GetGenericArguments().First().GetGenericTypeDefinition() == typeof(Func<>);
        }

        public static bool IsDefinition(this PropertyInfo property)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { property });
            // Requires a closed Expression<T> whose single argument is a generic type with a
            // definition name starting with "Func", so a Func of any arity passes.
            return property.PropertyType.IsGenericType &&
                !property.PropertyType.ContainsGenericParameters &&
                property.PropertyType.GetGenericTypeDefinition() == typeof(Expression<>) &&
                property.PropertyType.GetGenericArguments().Count() == 1 &&
                property.PropertyType.GetGenericArguments().First().IsGenericType &&
                property.PropertyType.GetGenericArguments().First().GetGenericTypeDefinition().Name.StartsWith("Func");
        }

        public static bool HasGenericOverload(this MethodInfo method)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { method });
            // True when the declaring type has another public instance generic method definition
            // with the same name and the same parameter count; parameter types are not compared.
            return method.DeclaringType
                .GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m != method)
                .Where(m => m.Name == method.Name)
                .Where(m => m.GetParameters().Length == method.GetParameters().Length)
                .Where(m => m.IsGenericMethodDefinition)
                .Any();
        }

        public static bool IsTypeCast(this Expression expression)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { expression });
            // Only Convert nodes count, so a ConvertChecked or TypeAs node is not treated as a
            // cast.
            return expression is UnaryExpression && expression.NodeType == ExpressionType.Convert;
        }

        public static bool IsDictionaryInitExpression(this Expression expression)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { expression });
            return expression is ListInitExpression &&
                   ((ListInitExpression)expression).NewExpression.Constructor.DeclaringType.GetGenericTypeDefinition() == typeof(Dictionary<,>);
        }
            
        public static bool IsResolveLazySpecialForm(this Expression expression)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { expression });
            return expression.IsConcreteSpecialForm("ResolveLazy");
        }

        public static bool IsResolveSpecialForm(this Expression expression)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { expression });
            return expression.IsConcreteSpecialForm("Resolve");
        }

        public static bool IsAbstractResolveSpecialForm(this Expression expression)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { expression });
            // Concrete forms take exactly one argument, so Resolve with one argument is concrete
            // and Resolve with two or more is abstract; a call with no arguments matches neither.
            return expression.IsSpecialForm(methodCall => methodCall.Method.Name == "Resolve" && methodCall.Arguments.Count() > 1);
        }

        public static bool IsDecorated<T>(this ICustomAttributeProvider member)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { member });
            // Inherited attributes count because inherit is true.
            return member.IsDefined(typeof(T), true);
        }

        public static IEnumerable<PropertyInfo> GetPrivateProperties(this Type type)
        {
            // GetProperties with NonPublic does not return a base class's private properties, so
            // the method recurses up the base chain, and the base-class results come first.
            var result = type.GetProperties(BindingFlags.Instance | BindingFlags.NonPublic)
                .Concat(type.GetProperties(BindingFlags.Static | BindingFlags.NonPublic));
            return type.BaseType == null ? result : GetPrivateProperties(type.BaseType).Concat(result);
        }

        public static IEnumerable<PropertyInfo> GetAllProperties(this Type type)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { type });
            // Order is public instance, then public static, then non-public, and Distinct keeps
            // the first property seen per name. A public property therefore hides a non-public one
            // of the same name, and among non-public properties the base class's wins.
            var result = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Concat(type.GetProperties(BindingFlags.Public | BindingFlags.Static))
                .Concat(type.GetPrivateProperties())
                .Distinct(ComparersExtentions.ToDictionaryHostileEqualityComparer<PropertyInfo>((item1, item2) => item1.Name == item2.Name))
                .ToArray();
            return result;
        }

        private static bool IsConcreteSpecialForm(this Expression expression, string formName)
        {
            return expression.IsSpecialForm(methodCall => methodCall.Method.Name == formName && methodCall.Arguments.Count() == 1);
        }

        private static bool IsSpecialForm(this Expression expression, Func<MethodCallExpression, bool> condition)
        {
            var methodCall = expression as MethodCallExpression;
            if (methodCall == null)
            {
                return false;
            }
            // Only calls to methods declared on SpecialForms qualify, and a node that is not a
            // method call returns false before the condition runs.
            return methodCall.Method.DeclaringType == typeof(SpecialForms) && condition(methodCall);
        }

        public static string GenerateObjectNameFor(PropertyInfo property)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { property });
            // Uses the declaring type, so an inherited property is named after its base class. A
            // property Service on generic Container`1 becomes "Container_g_1_Service".
            return property.DeclaringType.Name.Replace("`", "_g_") + "_" + property.Name;
        }

        public static Expression RemoveTypeCast(Expression expression)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { expression });
            // Expects a node that IsTypeCast accepts; any other node makes this cast throw
            // InvalidCastException.
            return ((UnaryExpression)expression).Operand;
        }
        /// <summary>
        /// Passed as the index arguments to GetValue, for properties that take no indexer
        /// parameters.
        /// </summary>
        private static readonly object[] EmptyIndex = new object[]{};

        public static object GetPropertyValue(object definition, PropertyInfo property)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { definition, property });
            return property.GetValue(definition, EmptyIndex);
        }

        public static IEnumerable<T> ProcessContainerDefinitionsGraph<T>(
            object containerDefinition,
            Func<object, IEnumerable<T>> processDefinition,
            Func<object, PropertyInfo, object> referenceAccessor)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { containerDefinition, processDefinition, referenceAccessor });
            return ProcessContainerDefinitionsGraph(containerDefinition, processDefinition, referenceAccessor, new List<object>());
        }

        private static IEnumerable<T> ProcessContainerDefinitionsGraph<T>(
            object containerDefinition,
            Func<object, IEnumerable<T>> processDefinition,
            Func<object, PropertyInfo, object> referenceAccessor,
            IList<object> visitedList)
        {
            // Seeing the same instance again yields nothing. If A references B and B references A,
            // the result is A's items and then B's.
            if (visitedList.Contains(containerDefinition))
            {
                return Enumerable.Empty<T>();
            }

            // A different instance of a type already visited is rejected with
            // SpringFacadeException.
            Guard.CheckTrue<SpringFacadeException>(
                !visitedList.Any(visitedContainer => visitedContainer.GetType().Equals(containerDefinition.GetType())),
                () => new SpringFacadeException("Another instance of " + containerDefinition.GetType() + " container is already included in container graph. Only one instance per graph is supported."));
            // Added before recursing, so references back to this definition stop at the check
            // above.
            visitedList.Add(containerDefinition);

            var property = processDefinition(containerDefinition);

            // ToArray walks the referenced definitions now, so the duplicate check and its
            // exception happen during this call, not when the results are enumerated.
            var results = GetAllProperties(containerDefinition.GetType())
                .Where(IsDecorated<ReferenceAttribute>)
                .Select(prop => referenceAccessor(containerDefinition, prop))
                .SelectMany(referencedDefinition => ProcessContainerDefinitionsGraph(referencedDefinition, processDefinition, referenceAccessor, visitedList))
                .ToArray();
            // This definition's results come before those of everything it references.
            return property.Concat(results);
        }

        public static IEnumerable<PropertyInfo> SelectExternalDeclarations(this IEnumerable<PropertyInfo> source)
        {
            return source.Where(IsDecorated<ExternalAttribute>);
        }

        internal static bool IsNullConstantExpression(ConstantExpression constantExpression)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { constantExpression });
            return constantExpression.Value == null;
        }
    }
}
