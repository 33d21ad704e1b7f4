/*
 * Resolves a resource by Id when XAML evaluates the extension. At design time the value comes from
 * a provider built by the subclass's factory for the current UI culture; otherwise it comes from
 * the default provider. The result then passes through an overridable conversion.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;
using System.Globalization;
using Enterprise.Common;
using Enterprise.Common.Localizing;

namespace Enterprise.Ui.WpfResources
{
    public abstract class ResourcedMarkupExtensionBase : MarkupExtension
    {
        // Ovom metodom se u klasi koja nasledjuje ove klase implementira
        // metoda koja treba da vrati instancu provajdera resursa za design mode
        protected abstract IResourceProviderFactory GetDesignTimeResourceProviderFactory();

        /// <summary>
        /// Key looked up in the provider; it is set from XAML before ProvideValue runs.
        /// </summary>
        public string Id { get; set; }

        protected IResourceProvider ResourceProvider
        {
            get
            {
                // Design mode is checked on each access, so every design-time lookup creates a
                // fresh provider.
                if (IsInDesingMode) return GetDesignTimeResourceProviderFactory().CreateResourceProvider(CultureInfo.CurrentUICulture);
                else return Enterprise.Common.Localizing.ResourceProvider.Default;
            }
        }
        public sealed override object ProvideValue(IServiceProvider serviceProvider)
        {
            var result = ResourceProvider.GetResource(Id);

            // A missing resource fails the XAML load with an ArgumentException instead of yielding
            // null.
            if (result == null) throw new ArgumentException("ResourceProvider does not have string resource named " + Id);

            return ConvertValue(result);
        }
        /// <summary>
        /// By default the value passes through unchanged, which the string extensions rely on.
        /// </summary>
        protected virtual object ConvertValue(object resourceValue) { return resourceValue; }

        #region Design mode
        private static bool IsInDesingMode
        {
            get
            {
                var desinProperty = DesignerProperties.IsInDesignModeProperty;
                var metadata = DependencyPropertyDescriptor.FromProperty(desinProperty, typeof(FrameworkElement));
                // Reads the default metadata value of the design-mode property for
                // FrameworkElement; a designer overrides that default, so outside one it reads
                // false.
                return (bool)metadata.Metadata.DefaultValue;
            }
        }
        #endregion
    }
}
