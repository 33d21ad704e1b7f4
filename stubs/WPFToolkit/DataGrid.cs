// Stand-in for the WPF Toolkit: its data grid, the framework's DataGrid under the toolkit's name;
// its rows are the toolkit's DataGridRow and its Sorting event gives the toolkit's arguments.
using System.Windows;

namespace Microsoft.Windows.Controls
{
    public class DataGrid : System.Windows.Controls.DataGrid
    {
        public new event DataGridSortingEventHandler Sorting;

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new DataGridRow();
        }

        /// <summary>
        /// The grid sorts its items itself unless a Sorting handler marked the event handled.
        /// </summary>
        protected override void OnSorting(System.Windows.Controls.DataGridSortingEventArgs eventArgs)
        {
            var handler = Sorting;
            if (handler != null)
            {
                var toolkitEventArgs = new DataGridSortingEventArgs(eventArgs.Column);
                handler(this, toolkitEventArgs);
                if (toolkitEventArgs.Handled)
                {
                    eventArgs.Handled = true;
                    return;
                }
            }
            base.OnSorting(eventArgs);
        }
    }
}
