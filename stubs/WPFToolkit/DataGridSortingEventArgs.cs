// Stand-in for the WPF Toolkit: the arguments of a data grid's Sorting event (the column clicked;
// Handled stops the grid's own sort).
using System.Windows.Controls;

namespace Microsoft.Windows.Controls
{
    public delegate void DataGridSortingEventHandler(object sender, DataGridSortingEventArgs e);

    public class DataGridSortingEventArgs : System.Windows.Controls.DataGridSortingEventArgs
    {
        public DataGridSortingEventArgs(DataGridColumn column)
            : base(column)
        {
        }
    }
}
