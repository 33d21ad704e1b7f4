/*
 * Static helpers called from generated subset code. They forward a modification callback to
 * SubsetTypeManager, check that a value has exactly the expected runtime type, and convert between
 * ObjectList and typed arrays.
 */
namespace Enterprise.Configuration.CodeGenerationHelpers
{
    using System;
    using System.Collections;
    using System.Linq;

    using Enterprise.Common;
    using Enterprise.Configuration.Persistence;

    public static class CodeGenerationHelper
    {
        public static void SetActionOnModify(object subset, Action modifiedAction)
        {
            AdvancedGuard.CheckValuesNotNull(new { subset, modifiedAction });

            SubsetTypeManager.SetActionOnModify(subset, modifiedAction);
        }

        public static void CheckValue(object value, Type type)
        {
            AdvancedGuard.CheckValuesNotNull(new { value, type });

            // The comparison is exact, so an instance of a subclass of the expected type is
            // rejected just like an unrelated type.
            if (value.GetType() != type)
            {
                throw new ArgumentException(string.Format("Argument type {0} is invalid. Use IObjectCreator.CreateObject/CreateObjectList for object creation.", value.GetType()));
            }
        }

        public static T[] ToArray<T>(ObjectList list)
        {
            // A null list maps to null rather than to an empty array.
            return list == null
                       ? null
                       : list.ToArray<T>();
        }

        public static ObjectList ToList<T>(Type type, T[] array, Action action)
        {
            AdvancedGuard.CheckValuesNotNull(new { array });

            // The given type must have a public constructor taking (IEnumerable, Action), and the
            // result is cast to ObjectList; the action is handed to that constructor unchanged.
            var constructor = type.GetConstructor(new[] { typeof(IEnumerable), typeof(Action) });
            return (ObjectList)constructor.Invoke(new object[] { array, action });
        }

        public static void ValidateProperty(object subset, string propertyName)
        {
        }
    }
}
