#region Using Directives

using System.Windows;
using System.Windows.Input;

#endregion

namespace Enterprise.Ui.Mmc.Common.AttachedBehaviour.AttachedProperties
{
    /// <summary>
    /// Provides input bindings setter for the UIElement.
    /// </summary>
    public sealed class StylableInputBindings
    {
        /// <summary>
        /// Represents the input bindings for the UIElement.
        /// </summary>
        public static readonly DependencyProperty InputBindingsProperty =
            new DependencyPropertyRegisterer<InputBindingCollection, UIElement>("InputBindings")
            {
                DefaultValue = new InputBindingCollection(),
                OnValueChanged = (element, _, newValue) =>
                {
                    // The element's own collection is already in place and needs no copying.
                    if (ReferenceEquals(newValue, element.InputBindings))
                    {
                        return;
                    }
                    // Clearing first makes the attached collection replace any bindings the
                    // element already had, instead of adding to them. The same happens when a
                    // style sets the value.
                    element.InputBindings.Clear();
                    // A null new value would fail here, so callers must set a collection rather
                    // than clear the property.
                    element.InputBindings.AddRange(newValue);
                }
                    
            }.RegisterAttached<StylableInputBindings>();

        /// <summary>
        /// Gets the <see cref="InputBindingCollection"/> for the specified element.
        /// </summary>
        /// <param name="element">Element to get input bindings.</param>
        /// <returns>Collection of input bindings.</returns>
        #region [rgn] Get InputBindings Method (1)

        public static InputBindingCollection GetInputBindings(UIElement element)
        {
            // Unless set, the element's own input bindings collection is attached and returned,
            // so items added to it apply to that element only.
            var inputBindings = (InputBindingCollection)element.GetValue(InputBindingsProperty);
            if (ReferenceEquals(inputBindings, InputBindingsProperty.GetMetadata(element).DefaultValue))
            {
                inputBindings = element.InputBindings;
                element.SetValue(InputBindingsProperty, inputBindings);
            }
            return inputBindings;
        }

        #endregion

        /// <summary>
        /// Sets the <see cref="InputBindingCollection"/> for the specified element.
        /// </summary>
        /// <param name="element">Element to get input bindings.</param>
        /// <param name="inputBindings">Collection of input bindings.</param>
        #region [rgn] Set InputBindings Method (1)

        public static void SetInputBindings(UIElement element, InputBindingCollection inputBindings)
        {
            element.SetValue(InputBindingsProperty, inputBindings);
        }

        #endregion
    }
}
