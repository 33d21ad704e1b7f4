/*
 * Walks an object's non-public instance fields by reflection, calling a callback on each field. It
 * descends into values whose types are persistence-generated, and into the elements of those
 * fields that hold lists of non-primitive items. FieldVisitorFuncContext wraps one field of one
 * instance and reads or writes it live. The walk is depth-first and stops as soon as the callback
 * returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Enterprise.Common;
using Enterprise.Common.Helpers;

namespace Enterprise.Configuration.Persistence
{
    internal class FieldsVisitor : IFieldsVisitor
    {
        public void VisitFields(object instance, Func<IFieldVisitorFuncContext, bool> visitFieldFunc)
        {
            AdvancedGuard.CheckValuesNotNull(visitFieldFunc);
            InternalVisitFields(instance, visitFieldFunc);
        }

        /// <summary>
        /// Returning false aborts the whole walk. A null instance also returns false, so a null
        /// value in a persistence-generated field ends the traversal instead of being skipped.
        /// </summary>
        protected virtual bool InternalVisitFields(object instance, Func<IFieldVisitorFuncContext, bool> visitFieldFunc)
        {
            if (instance == null)
            {
                return false;
            }

            var fieldContexts = instance.GetType()
                .GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Select(fieldInfo => new FieldVisitorFuncContext(instance, fieldInfo));

            foreach (FieldVisitorFuncContext fieldContext in fieldContexts)
            {
                // The callback sees a field before its contents and may replace FieldValue,
                // because the recursion below reads the value afresh.
                if (!visitFieldFunc(fieldContext))
                {
                    return false;
                }

                if (!SubsetTypeManager.IsPersistenceGenerated(fieldContext.FieldType))
                {
                    continue;
                }

                if (!InternalVisitFields(fieldContext.FieldValue, visitFieldFunc))
                {
                    return false;
                }

                // This is reached only for persistence-generated field types. Each list element is
                // walked as its own instance, so a list of three items triggers three nested walks
                // unless one aborts.
                if (fieldContext.IsInterfacesCollectionField)
                {
                    // The list is copied to an array first, so changes made to it during the
                    // nested walks do not disturb this iteration.
                    var fieldValues = ((IList<object>) fieldContext.FieldValue).ToArray();
                    if (fieldValues.Any(element => !InternalVisitFields(element, visitFieldFunc)))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }

    internal sealed class FieldVisitorFuncContext : IFieldVisitorFuncContext
    {
        public FieldVisitorFuncContext(object instance, FieldInfo fieldInfo)
        {
            AdvancedGuard.CheckValuesNotNull(instance, fieldInfo);
            Instance = instance;
            FieldInfo = fieldInfo;
        }

        public object FieldValue
        {
            get
            {
                return FieldInfo.GetValue(Instance);
            }
            set
            {
                FieldInfo.SetValue(Instance, value);
            }
        }

        public string FieldName
        {
            get
            {
                return FieldInfo.Name;
            }
        }

        public Type FieldType
        {
            get
            {
                return FieldInfo.FieldType;
            }
        }

        public bool IsInterfacesCollectionField
        {
            get
            {
                return typeof(IList<object>).IsAssignableFrom(FieldType)
                    && !ReflectionHelper.IsPrimitiveType(FieldType.GetGenericArguments().First());
            }
        }

        private FieldInfo FieldInfo { get; set; }

        private object Instance { get; set; }
    }
}
