/*
 * Root view that disposes its data context when unloaded, so a disposable view model is released
 * along with the view.
 */
using System;
using System.Windows;

namespace Enterprise.Ui.Mmc.Presentation.View
{
    public sealed partial class RootPane
    {
        public RootPane()
        {
            InitializeComponent();
            Unloaded += DisposeDataContext;
        }

        public void DisposeDataContext(object sender, EventArgs args)
        {
            // A null or non-disposable data context is skipped.
            var disposable = (DataContext as IDisposable);
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
    }
}
