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
            // Unless set, the single default collection created at registration is returned,
            // shared by every element.
            return (InputBindingCollection)element.GetValue(InputBindingsProperty);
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
