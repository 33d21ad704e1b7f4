/*
 * Declares string as the return type while leaving the resource value unconverted.
 */
using System.Windows.Markup;
using Enterprise.Common.Localizing;

namespace Enterprise.Ui.WpfResources
{
    [MarkupExtensionReturnType(typeof(string))]
    public abstract class StringsExtensionBase : ResourcedMarkupExtensionBase
    {
    }
}
