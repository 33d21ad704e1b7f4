/*
 * Checks a FrameworkElement's DataContext against a required type at runtime. Setting the attached
 * Type property subscribes to DataContextChanged, and clearing it to null unsubscribes. On each
 * later DataContext change the new value is tested: a direct match passes, an ObjectDataProvider
 * is judged by its Data, and a design-time wrapper is judged by its RawValue. A mismatch is
 * reported through Guard.CheckTrue with a description of what was supplied.
 */
using System.Text;
using System.Windows;
using Enterprise.Common;
using System.Linq;
using System;
using System.Windows.Data;
using Enterprise.Ui.Mmc.Common.AttachedBehaviour.AttachedProperties;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedProperties
{
    public sealed class AcceptableDataContext
    {
        public static DependencyProperty TypeProperty = new DependencyPropertyRegisterer<Type, FrameworkElement>("Type")
        {
            OnValueChanged = (element, _, newValue) =>
            {
                if (newValue == null)
                {
                    element.DataContextChanged -= VerifyDataContext;
                }
                else
                {
                    element.DataContextChanged += VerifyDataContext;
                }
            }
        }.RegisterAttached<AcceptableDataContext>();

        public static Type GetType(FrameworkElement element)
        {
            return (Type)element.GetValue(TypeProperty);
        }

        public static void SetType(FrameworkElement element, Type value)
        {
            element.SetValue(TypeProperty, value);
        }

        private static void VerifyDataContext(object sender, DependencyPropertyChangedEventArgs e) 
        {
            // A null DataContext is always accepted.
            if (e.NewValue == null)
            {
                return;
            }

            FrameworkElement element = sender as FrameworkElement;
            if (element == null)
            {
                return;
            }

            // Re-reads Type at check time, so an element whose Type was cleared passes even if a
            // handler is still subscribed.
            Type acceptableType = GetType(element);
            if (acceptableType == null)
            {
                return;
            }

            StringBuilder describer = new StringBuilder();

            // The describer stays empty when no rule matched at all, so the message then shows
            // empty parentheses.
            Guard.CheckTrue(IsAcceptableDataContext(e.NewValue, acceptableType, describer),
                element + " is provided with incorrect DataContext (" + describer + "), only Types assignable to " + acceptableType + " are accepted.");
        }

        private static bool IsAcceptableDataContext(object dataContext, Type acceptableType, StringBuilder failureDescriber)
        {
            // Example: with Type set to a base view-model type, any subclass instance passes here.
            if (acceptableType.IsAssignableFrom(dataContext.GetType()))
            {
                return true;
            }

            ObjectDataProvider objectDataProvider = dataContext as ObjectDataProvider;
            if (objectDataProvider != null)
            {
                // A provider whose Data is still null passes, because its object may not have been
                // created yet. Only a non-null Data of the wrong type fails.
                if (objectDataProvider.Data != null)
                {
                    if (acceptableType.IsAssignableFrom(objectDataProvider.Data.GetType()) == false)
                    {
                        failureDescriber.Append("ObjectDataProvider with Data property having type " +
                            objectDataProvider.Data.GetType().AssemblyQualifiedName);
                        return false;
                    }
                }

                return true;
            }

            // The design-time interface is matched by name through reflection, which needs no
            // compile-time reference to that assembly.
            Type rawValueProviderType = GetSupportedInterfaceTypeSpecifiedByName(dataContext, "IWrapperObject", "Microsoft.Expression.DesignModel.Core");

            if (rawValueProviderType != null)
            {
                var rawValue = rawValueProviderType.GetProperty("RawValue").GetValue(dataContext, null);

                // A null RawValue and a Binding are both accepted, since neither has a final value
                // to check yet.
                if (rawValue == null)
                {
                    return true;
                }

                var bindingRawValue = rawValue as System.Windows.Data.Binding;
                if (bindingRawValue != null)
                {
                    return true;
                }

                if (!acceptableType.IsAssignableFrom(rawValue.GetType()))
                {
                    failureDescriber.Append("Microsoft.Expression.DesignModel.Core.IWrapperObject with RawValue property of " +
                        rawValue.GetType());
                    return false;
                }

                return true;
            }

            // Anything else fails, with no description added.
            return false;
        }

        /// <summary>
        /// Matches case-sensitively and ordinally on both the simple name and the namespace, and
        /// returns the first matching interface or null.
        /// </summary>
        private static Type GetSupportedInterfaceTypeSpecifiedByName(object value, string typeName, string namespaceName)
        {
            Type[] interfaces = value.GetType().GetInterfaces();
            return Array.Find(interfaces, type =>
                string.Compare(typeName, type.Name, StringComparison.Ordinal) == 0
                && string.Compare(type.Namespace, namespaceName, StringComparison.Ordinal) == 0);
        }
    }
}
