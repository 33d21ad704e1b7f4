/*
 * Maps view model objects to factories that build WPF elements. Present looks up the given view
 * model, builds a fresh element and publishes it as CurrentControl with a change notification. The
 * lookup uses the dictionary's key equality, so the object passed to Present must match a
 * registered key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Presenters
{
    public sealed class ViewPresenter : ViewModelBase, IViewPresenter
    {
        private readonly IDictionary<Object, Func<UIElement>> _factories;

        private UIElement _currentControl;

        public ViewPresenter(IDictionary<Object, Func<UIElement>> factories)
        {
            _factories = Guard.GetNotNull(factories, "factories");
        }

        /// <summary>
        /// Wraps each factory's Create in a delegate, so elements are built on each Present rather
        /// than at construction.
        /// </summary>
        public ViewPresenter(IDictionary<Object, ViewFactory> factories)
            : this(Convert(Guard.GetNotNull(factories, "factories")))
        {
        }

        public UIElement CurrentControl
        {
            get { return _currentControl; }
        }

        public void Present(Object viewModel)
        {
            AdvancedGuard.CheckValuesNotNull(viewModel);

            Func<UIElement> uiElementCreator;
            if (!_factories.TryGetValue(viewModel, out uiElementCreator))
            {
                // An unregistered view model throws, and CurrentControl keeps its previous
                // element.
                throw new ArgumentOutOfRangeException(String.Format("ViewModel {0} not found.", viewModel));
            }

            // A new element is built on every call, even for the same view model, and a null
            // result throws.
            _currentControl = uiElementCreator().GetNotNull(() => new ContractViolationException("uiElementCreator() return null"));
            this.InvokePropertyChanged(() => CurrentControl);
        }

        private static IDictionary<Object, Func<UIElement>> Convert(IEnumerable<KeyValuePair<object, ViewFactory>> factories)
        {
            return factories
                .Select(pair => new Enterprise.Common.Tuple<object, Func<UIElement>>(pair.Key, () => pair.Value.Create()))
                .ToDictionary(p => p.Item1, p => p.Item2);
        }
    }
}
