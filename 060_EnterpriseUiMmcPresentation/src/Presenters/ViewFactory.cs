/*
 * Abstract source of WPF elements that subclasses build on demand.
 */
using System.Windows;

namespace Enterprise.Ui.Mmc.Presentation.Presenters {
    public abstract class ViewFactory {
        public abstract UIElement Create();
    }
}
