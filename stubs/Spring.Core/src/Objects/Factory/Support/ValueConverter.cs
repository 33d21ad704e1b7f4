// Stand-in for Spring.NET's type conversion (Spring.Core.TypeConversion): turns XML text, lists, dictionaries and numbers into the type a constructor, method or property takes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Spring.Util;

namespace Spring.Objects.Factory.Support
{
    internal static class ValueConverter
    {
        public static object Convert(object value, Type target)
        {
            if (value == null)
            {
                if (target.IsValueType && Nullable.GetUnderlyingType(target) == null)
                {
                    throw new InvalidCastException("null cannot be given as " + target);
                }
                return null;
            }
            var list = value as ManagedList;
            if (list != null)
            {
                return ConvertList(list, target);
            }
            var dictionary = value as ManagedDictionary;
            if (dictionary != null)
            {
                return ConvertDictionary(dictionary, target);
            }
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            var text = value as string;
            if (text != null)
            {
                return ConvertText(text, Nullable.GetUnderlyingType(target) ?? target);
            }
            if (value is IConvertible && target.IsPrimitive)
            {
                return System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
            }
            throw new InvalidCastException(string.Format("{0} cannot be given as {1}.", value.GetType(), target));
        }

        private static object ConvertText(string text, Type target)
        {
            if (target == typeof(Type))
            {
                return TypeResolver.Resolve(text);
            }
            if (target.IsEnum)
            {
                return Enum.Parse(target, text, true);
            }
            var converter = TypeDescriptor.GetConverter(target);
            if (converter.CanConvertFrom(typeof(string)))
            {
                return converter.ConvertFromInvariantString(text);
            }
            var constructor = target.GetConstructor(new[] { typeof(string) });
            if (constructor != null)
            {
                return constructor.Invoke(new object[] { text });
            }
            throw new InvalidCastException(string.Format("'{0}' cannot be given as {1}.", text, target));
        }

        private static object ConvertList(ManagedList list, Type target)
        {
            var elementType = target.IsArray ? target.GetElementType()
                : target.IsGenericType && target.GetGenericArguments().Length == 1 ? target.GetGenericArguments()[0]
                : list.ElementType ?? typeof(object);
            var items = Array.CreateInstance(elementType, list.Items.Count);
            for (var i = 0; i < items.Length; i++)
            {
                items.SetValue(Convert(list.Items[i], elementType), i);
            }
            if (target.IsArray)
            {
                return items;
            }
            var typedList = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elementType), items);
            if (target.IsAssignableFrom(typedList.GetType()))
            {
                return typedList;
            }
            if (target.IsAssignableFrom(typeof(ArrayList)))
            {
                return new ArrayList(items);
            }
            var custom = (IList)Activator.CreateInstance(target);
            foreach (var item in items)
            {
                custom.Add(item);
            }
            return custom;
        }

        private static object ConvertDictionary(ManagedDictionary dictionary, Type target)
        {
            var generic = target.IsGenericType && target.GetGenericArguments().Length == 2;
            var keyType = generic ? target.GetGenericArguments()[0] : dictionary.KeyType ?? typeof(object);
            var valueType = generic ? target.GetGenericArguments()[1] : dictionary.ValueType ?? typeof(object);
            var typedType = typeof(Dictionary<,>).MakeGenericType(keyType, valueType);
            var result = (IDictionary)(target.IsAssignableFrom(typedType) ? Activator.CreateInstance(typedType)
                : target.IsAssignableFrom(typeof(Hashtable)) ? new Hashtable()
                : Activator.CreateInstance(target));
            // A key given twice keeps its last value.
            foreach (var entry in dictionary.Entries)
            {
                result[Convert(entry.Key, keyType)] = Convert(entry.Value, valueType);
            }
            return result;
        }

        /// <summary>
        /// How well a value fits a type: 2 as it is, 1 after conversion, 0 not at all.
        /// </summary>
        public static int TryConvert(object value, Type target, out object converted)
        {
            try
            {
                converted = Convert(value, target);
                return value == null || target.IsInstanceOfType(value) ? 2 : 1;
            }
            catch (Exception)
            {
                converted = null;
                return 0;
            }
        }
    }
}
