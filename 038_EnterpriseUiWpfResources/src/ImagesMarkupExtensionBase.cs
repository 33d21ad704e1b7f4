/*
 * Turns a looked-up resource into a WPF image by casting it to a System.Drawing image and
 * converting it.
 */
using System.Windows.Markup;
using System.Windows.Media;
using Enterprise.Common;

namespace Enterprise.Ui.WpfResources
{
    [MarkupExtensionReturnType(typeof(object))]
    public abstract class ImagesMarkupExtensionBase : ResourcedMarkupExtensionBase
    {
        protected override object ConvertValue(object resourceValue)
        {
            // The cast throws InvalidCastException for any non-image resource.
            var image = Guard.GetNotNull((System.Drawing.Image)resourceValue, "resourceValue");
            return image.ToImageSource();
        }
    }
}
