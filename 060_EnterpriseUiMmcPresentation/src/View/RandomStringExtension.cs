/*
 * Markup extension that supplies a new GUID string each time XAML evaluates it, so every use gets
 * a distinct value.
 */
using System;
using System.Windows.Markup;

namespace Enterprise.Ui.Mmc.Presentation.View
{
    /// <summary>
    /// Creates a random string.
    /// </summary>
    public sealed class RandomStringExtension : MarkupExtension
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return System.Guid.NewGuid().ToString();
        }
    }
}
